/*
 * Carries one record with patent, file and unit identifiers, a change date, description, operation
 * text, level and creation date, and has no behaviour beyond property access. Instances are
 * grouped in PatentsExportList.DecryptsList.
 */
using System;

namespace PatentReport.Model
{
    [Serializable]
	public class Decrypts : BaseModel
	{
		public Decrypts()
		{ }
		#region Model
		private int _id;
		/// <summary>
		/// Guid is a value type, so an unset PGUID reads as Guid.Empty rather than null.
		/// </summary>
		private Guid _pguid;
		private string _patentno;
		private string _fileno;
		private string _unitname;
		private string _unitcode;
		private DateTime _changedate;
		private string _description;
		private string _operate;
		/// <summary>
		/// Stored as a 16-bit short, so only values from -32768 to 32767 fit.
		/// </summary>
		private short _currentlevel;
		private DateTime _createdate;
		
		public int ID
		{
			set{ _id = value;}
			get{return _id;}
		}
		
		public Guid PGUID
		{
			set{ _pguid = value;}
			get{return _pguid;}
		}
		
		public string PATENTNO
		{
			set{ _patentno = value;}
			get{return _patentno;}
		}
		
		public string FILENO
		{
			set{ _fileno = value;}
			get{return _fileno;}
		}
		
		public string UNITNAME
		{
			set{ _unitname = value;}
			get{return _unitname;}
		}
		
		public string UNITCODE
		{
			set{ _unitcode = value;}
			get{return _unitcode;}
		}
		
		public DateTime CHANGEDATE
		{
			set{ _changedate = value;}
			get{return _changedate;}
		}
		
		public string DESCRIPTION
		{
			set{ _description = value;}
			get{return _description;}
		}
		
		public string OPERATE
		{
			set{ _operate = value;}
			get{return _operate;}
		}
		
		public short CURRENTLEVEL
		{
			set{ _currentlevel = value;}
			get{return _currentlevel;}
		}
		
		public DateTime CREATEDATE
		{
			set{ _createdate = value;}
			get{return _createdate;}
		}
		#endregion Model

		#region Method

		#endregion Method
	}
}
