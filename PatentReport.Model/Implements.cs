/*
 * Records one implementation entry: a type code, licensing and transfer details with their fees,
 * remarks, an effective date, a user id and a Guid. Properties simply store and return their
 * fields, and instances are collected in PatentsExportList.ImplementsList.
 */
using System;

namespace PatentReport.Model
{
    [Serializable]
	public class Implements : BaseModel
	{
		public Implements()
		{ }
		#region Model
		private int _id;
		private int _implementtype;
		/// <summary>
		/// Production value is kept as a string rather than a number, so no numeric range or format
		/// applies to it here.
		/// </summary>
		private string _productionvalue;
		private string _unimplementedreason;
		private string _licensee;
		private string _licenseetype;
		/// <summary>
		/// Fees are doubles, so they are stored as binary floating point and a decimal amount such
		/// as 0.1 is not held exactly.
		/// </summary>
		private double _licensefee;
		private string _transfertype;
		private string _transferee;
		private double _transferfee;
		private string _remarks;
		/// <summary>
		/// When never assigned, this reads as DateTime.MinValue.
		/// </summary>
		private DateTime _effectivedate;
		private int _userid;
		private Guid _pguid;

		public int ID
		{
			set{ _id = value;}
			get{return _id;}
		}
		
		public int IMPLEMENTTYPE
		{
			set{ _implementtype = value;}
			get{return _implementtype;}
		}
		
		public string PRODUCTIONVALUE
		{
			set{ _productionvalue = value;}
			get{return _productionvalue;}
		}
		
		public string UNIMPLEMENTEDREASON
		{
			set{ _unimplementedreason = value;}
			get{return _unimplementedreason;}
		}
		
		public string LICENSEE
		{
			set{ _licensee = value;}
			get{return _licensee;}
		}
		
		public string LICENSEETYPE
		{
			set{ _licenseetype = value;}
			get{return _licenseetype;}
		}
		
		public double LICENSEFEE
		{
			set{ _licensefee = value;}
			get{return _licensefee;}
		}
		
		public string TRANSFERTYPE
		{
			set{ _transfertype = value;}
			get{return _transfertype;}
		}
		
		public string TRANSFEREE
		{
			set{ _transferee = value;}
			get{return _transferee;}
		}
		
		public double TRANSFERFEE
		{
			set{ _transferfee = value;}
			get{return _transferfee;}
		}
		
		public string REMARKS
		{
			set{ _remarks = value;}
			get{return _remarks;}
		}
		
		public DateTime EFFECTIVEDATE
		{
			set{ _effectivedate = value;}
			get{return _effectivedate;}
		}
		
		public int USERID
		{
			set{ _userid = value;}
			get{return _userid;}
		}
		
		public Guid PGUID
		{
			set{ _pguid = value;}
			get{return _pguid;}
		}
		#endregion Model

		#region Method

		#endregion Method
	}
}
