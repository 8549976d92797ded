using System;

namespace PatentReport.Model
{
    [Serializable]
	public class Softwares : BaseModel
	{
		public Softwares()
		{ }
		#region Model
		private int _id;
		private string _softwarename;
		private string _softwareno;
		private DateTime _registerdate;
		private string _background;
		private string _legalcode;
		private string _projectdepartment;
		private string _projectname;
		private string _projectno;
		private DateTime _createdate;
		private string _registerdepart;
		/// <summary>
		/// PGUID is a Guid value, so it is Guid.Empty rather than null until assigned.
		/// </summary>
		private Guid _pguid;
		private string _copyrightowner;
		private DateTime _lastmodifydate;
		/// <summary>
		/// These zero initializers equal the int default, so CHECKSTATE, DROITTYPE, BATCHID, CORPID
		/// and USERID start at 0 either way.
		/// </summary>
		private int _checkstate = 0;
		private int _droittype = 0;
		private int _batchid = 0;
		private int _corpid = 0;
		private string _unitname = "";
		private int _userid = 0;
		private string _username = "";
		/// <summary>
		/// This equals the DateTime default, so REGISTERDATE, CREATEDATE and LASTMODIFYDATE also
		/// read DateTime.MinValue when never set.
		/// </summary>
		private DateTime _oprdate = DateTime.MinValue;

		public int ID
		{
			set{ _id = value;}
			get{return _id;}
		}
		
		public string SOFTWARENAME
		{
			set{ _softwarename = value;}
			get{return _softwarename;}
		}
		
		public string SOFTWARENO
		{
			set{ _softwareno = value;}
			get{return _softwareno;}
		}
		
		public DateTime REGISTERDATE
		{
			set{ _registerdate = value;}
			get{return _registerdate;}
		}
		
		public string BACKGROUND
		{
			set{ _background = value;}
			get{return _background;}
		}
		
		public string LEGALCODE
		{
			set{ _legalcode = value;}
			get{return _legalcode;}
		}
		
		public string PROJECTDEPARTMENT
		{
			set{ _projectdepartment = value;}
			get{return _projectdepartment;}
		}
		
		public string PROJECTNAME
		{
			set{ _projectname = value;}
			get{return _projectname;}
		}
		
		public string PROJECTNO
		{
			set{ _projectno = value;}
			get{return _projectno;}
		}
		
		public DateTime CREATEDATE
		{
			set{ _createdate = value;}
			get{return _createdate;}
		}
		
		public string REGISTERDEPART
		{
			set{ _registerdepart = value;}
			get{return _registerdepart;}
		}
		
		public Guid PGUID
		{
			set{ _pguid = value;}
			get{return _pguid;}
		}
		
		public int CHECKSTATE
		{
			set{ _checkstate = value;}
			get{return _checkstate;}
		}
		
		public string COPYRIGHTOWNER
		{
			set{ _copyrightowner = value;}
			get{return _copyrightowner;}
		}
		
		/// <summary>
		/// DROITTYPE is a plain int code with no range enforced, and it is 0 until assigned.
		/// </summary>
		public int DROITTYPE
		{
			set{ _droittype = value;}
			get{return _droittype;}
		}
		
		public DateTime LASTMODIFYDATE
		{
			set{ _lastmodifydate = value;}
			get{return _lastmodifydate;}
		}
		
		public int BATCHID
		{
			set{ _batchid = value;}
			get{return _batchid;}
		}
		
		public int CORPID
		{
			set{ _corpid = value;}
			get{return _corpid;}
		}
		
		public string UNITNAME
		{
			set{ _unitname = value;}
			get{return _unitname;}
		}
		
		public int USERID
		{
			set{ _userid = value;}
			get{return _userid;}
		}
		
		public string USERNAME
		{
			set{ _username = value;}
			get{return _username;}
		}
		
		public DateTime OPRDATE
		{
			set{ _oprdate = value;}
			get{return _oprdate;}
		}
		#endregion Model

		#region Method

		#endregion Method
	}
}
