/*
 * Holds one introduced-patent record with identifying text, type codes, application, grant, end
 * and introduction dates, cost and reason, legal status, and fields for the batch, unit, user and
 * operation date. Properties read and write their fields directly and check nothing. The fields
 * from _lawstatus onward carry explicit initializers, while the earlier ones rely on the language
 * defaults.
 */
using System;

namespace PatentReport.Model
{
    [Serializable]
	public class IntroPatents : BaseModel
	{
		public IntroPatents()
		{ }
		#region Model
		private int _id;
		private string _patentname;
		private string _patentno;
		private string _applicant;
		private string _statename;
		private int _applytype;
		private int _patenttype;
		private DateTime _applydate;
		private DateTime _accreditdate;
		private DateTime _enddate;
		private int _introducetype;
		private DateTime _introducedate;
		/// <summary>
		/// Cost is a double, so amounts are stored as binary floating point.
		/// </summary>
		private double _introducecost;
		private string _introducereason;
		private string _legalcode;
		private Guid _pguid;
		/// <summary>
		/// An initializer of 0 matches the int default, so these lines change nothing at run time;
		/// they only make the starting value visible.
		/// </summary>
		private int _lawstatus = 0;
		private int _checkstate = 0;
		private int _batchid = 0;
		private int _corpid = 0;
		/// <summary>
		/// Unlike the other string fields, which start as null, UNITNAME and USERNAME start as the
		/// empty string, so reading them before assignment never yields null.
		/// </summary>
		private string _unitname = "";
		private int _userid = 0;
		private string _username = "";
		/// <summary>
		/// DateTime.MinValue is also the DateTime default, so OPRDATE and the unset APPLYDATE,
		/// ACCREDITDATE and ENDDATE all read the same value.
		/// </summary>
		private DateTime _oprdate = DateTime.MinValue;

        public int ID
		{
			set{ _id = value;}
			get{return _id;}
		}
		
		public string PATENTNAME
		{
			set{ _patentname = value;}
			get{return _patentname;}
		}
		
		public string PATENTNO
		{
			set{ _patentno = value;}
			get{return _patentno;}
		}
		
		public string APPLICANT
		{
			set{ _applicant = value;}
			get{return _applicant;}
		}
		
		public string STATENAME
		{
			set{ _statename = value;}
			get{return _statename;}
		}
		
		public int APPLYTYPE
		{
			set{ _applytype = value;}
			get{return _applytype;}
		}

        public int PATENTTYPE
		{
			set{ _patenttype = value;}
			get{return _patenttype;}
		}
		
		public DateTime APPLYDATE
		{
			set{ _applydate = value;}
			get{return _applydate;}
		}
		
		public DateTime ACCREDITDATE
		{
			set{ _accreditdate = value;}
			get{return _accreditdate;}
		}
		
		public DateTime ENDDATE
		{
			set{ _enddate = value;}
			get{return _enddate;}
		}
		
		public int INTRODUCETYPE
		{
			set{ _introducetype = value;}
			get{return _introducetype;}
		}
		
		public DateTime INTRODUCEDATE
		{
			set{ _introducedate = value;}
			get{return _introducedate;}
		}
		
		public double INTRODUCECOST
		{
			set{ _introducecost = value;}
			get{return _introducecost;}
		}
		
		public string INTRODUCEREASON
		{
			set{ _introducereason = value;}
			get{return _introducereason;}
		}
		
		public string LEGALCODE
		{
			set{ _legalcode = value;}
			get{return _legalcode;}
		}
		
		/// <summary>
		/// LAWSTATUS holds an int code, separate from the LEGALCODE string, and nothing here
		/// converts between them.
		/// </summary>
		public int LAWSTATUS
		{
			set{ _lawstatus = value;}
			get{return _lawstatus;}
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
