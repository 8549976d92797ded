/*
 * Holds one batch's header data: ids, a BEGINDATE/ENDDATE pair, unit and user fields, and a STATE
 * code with the time it last changed. Values are stored as set with no transition checks, so
 * nothing here stops STATE from jumping or moving backward. Like AdministrativeArea, it has no
 * [Serializable] attribute of its own.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// BATCHINFO
    /// </summary>
	public class BATCHINFO : BaseModel
	{
		public BATCHINFO()
		{}
		#region Model
		private int _id;
		private int _batchid=0;
		/// <summary>
		/// BEGINDATE and ENDDATE are plain ints, not DateTime, so any date encoding, and any check
		/// that the start precedes the end, is left to callers.
		/// </summary>
		private int _begindate=0;
		private int _enddate=0;
		private string _description;
		private int _corpid=0;
		private string _unitname;
		private int _userid=0;
		private string _username;
		private DateTime _oprdate;
		private int _state = 0;
		/// <summary>
		/// STATEDATE is set to DateTime.MinValue explicitly; OPRDATE gets the same value by
		/// default, so both read as MinValue until assigned.
		/// </summary>
		private DateTime _statedate=DateTime.MinValue;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 批次号
		/// </summary>
		public int BATCHID
		{
			set{ _batchid=value;}
			get{return _batchid;}
		}
		public int BEGINDATE
		{
			set{ _begindate=value;}
			get{return _begindate;}
		}
		public int ENDDATE
		{
			set{ _enddate=value;}
			get{return _enddate;}
		}
		public string DESCRIPTION
		{
			set{ _description=value;}
			get{return _description;}
		}
		public int CORPID
		{
			set{ _corpid=value;}
			get{return _corpid;}
		}
		public string UNITNAME
		{
			set{ _unitname=value;}
			get{return _unitname;}
		}
		public int USERID
		{
			set{ _userid=value;}
			get{return _userid;}
		}
		public string USERNAME
		{
			set{ _username=value;}
			get{return _username;}
		}
		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime OPRDATE
		{
			set{ _oprdate=value;}
			get{return _oprdate;}
		}
		/// <summary>
		/// 状态，0-录入中,1-待审核,2-审核完成
		/// </summary>
		public int STATE
		{
			set{ _state=value;}
			get{return _state;}
		}
		/// <summary>
		/// 提交审核时间或审核完成时间
		/// </summary>
		public DateTime STATEDATE
		{
			set{ _statedate=value;}
			get{return _statedate;}
		}
		#endregion Model

	}
}
