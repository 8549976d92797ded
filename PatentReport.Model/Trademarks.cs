/*
 * Holds one trademark record as plain properties: name and number, registration date and type, the
 * ints WELLKNOWTRADEMARK and FAMOUSTRADEMARK, each with its own date and organ string, the
 * applicant, validity dates, IPCS and registering unit. It also carries the same legal code,
 * PGUID, check state and batch, unit and user fields that Patents has. Nothing here validates or
 * derives values.
 */
using System;
namespace PatentReport.Model
{
	/// <summary>
	/// 实体类Trademarks 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class Trademarks : BaseModel
    {
		public Trademarks()
		{}
		#region Model
		private int _id;
		private string _trademarkname;
		private string _trademarkno;
		/// <summary>
		/// REGISTERDATE and every other DateTime field here are non-nullable, so an unset date
		/// reads as DateTime.MinValue; OPRDATE gets that value through an explicit initializer.
		/// </summary>
		private DateTime _registerdate;
		/// <summary>
		/// REGISTERTYPE is explicitly started at 0; WELLKNOWTRADEMARK and FAMOUSTRADEMARK have no
		/// initializer but, as ints, also read as 0.
		/// </summary>
		private int _registertype=0;
		/// <summary>
		/// WELLKNOWTRADEMARK and FAMOUSTRADEMARK are each stored apart from their date and organ,
		/// so setting one does not clear or fill the others.
		/// </summary>
		private int _wellknowtrademark;
		private DateTime _wellknowtrademarkdate;
		private string _wellknowtrademarkorgan;
		private int _famoustrademark;
		private DateTime _famoustrademarkdate;
		private string _famoustrademarkorgan;
		private string _applicant;
		private DateTime _validityperiod;
		/// <summary>
		/// VALIDITYPERIOD and EXTENDVALIDITYPERIOD are separate dates; nothing checks that the
		/// extension falls after the first period.
		/// </summary>
		private DateTime _extendvalidityperiod;
		private string _ipcs;
		private string _registerunit;
		private DateTime _createdate;
		private string _legalcode;
		private Guid _pguid;
		private DateTime _lastmodifydate;
		/// <summary>
		/// CHECKSTATE and the batch fields below match the names, types and starting values of the
		/// same fields on Patents: the ints start at 0, UNITNAME and USERNAME start as empty
		/// strings, and OPRDATE starts at DateTime.MinValue.
		/// </summary>
		private int _checkstate=0;
		private int _batchid = 0;
		private int _corpid = 0;
		private string _unitname = "";
		private int _userid = 0;
		private string _username = "";
		private DateTime _oprdate = DateTime.MinValue;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string TRADEMARKNAME
		{
			set{ _trademarkname=value;}
			get{return _trademarkname;}
		}
		public string TRADEMARKNO
		{
			set{ _trademarkno=value;}
			get{return _trademarkno;}
		}
        public DateTime REGISTERDATE
		{
			set{ _registerdate=value;}
            get { return _registerdate; }
		}
		public int REGISTERTYPE
		{
			set{ _registertype=value;}
			get{return _registertype;}
		}
		public int WELLKNOWTRADEMARK
		{
			set{ _wellknowtrademark=value;}
			get{return _wellknowtrademark;}
		}
        public DateTime WELLKNOWTRADEMARKDATE
		{
			set{ _wellknowtrademarkdate=value;}
            get { return _wellknowtrademarkdate; }
		}
		public string WELLKNOWTRADEMARKORGAN
		{
			set{ _wellknowtrademarkorgan=value;}
			get{return _wellknowtrademarkorgan;}
		}
		public int FAMOUSTRADEMARK
		{
			set{ _famoustrademark=value;}
			get{return _famoustrademark;}
		}
        public DateTime FAMOUSTRADEMARKDATE
		{
			set{ _famoustrademarkdate=value;}
            get { return _famoustrademarkdate; }
		}
		public string FAMOUSTRADEMARKORGAN
		{
			set{ _famoustrademarkorgan=value;}
			get{return _famoustrademarkorgan;}
		}
		/// <summary>
        /// 申请人
		/// </summary>
        public string APPLICANT
		{
			set{ _applicant=value;}
			get{return _applicant;}
		}
		public DateTime VALIDITYPERIOD
		{
			set{ _validityperiod=value;}
            get { return _validityperiod; }
		}
        public DateTime EXTENDVALIDITYPERIOD
		{
			set{ _extendvalidityperiod=value;}
            get { return _extendvalidityperiod; }
		}
		public string IPCS
		{
			set{ _ipcs=value;}
			get{return _ipcs;}
		}
		public string REGISTERUNIT
		{
			set{ _registerunit=value;}
			get{return _registerunit;}
		}
        public DateTime CREATEDATE
		{
			set{ _createdate=value;}
            get { return _createdate; }
		}
		public string LEGALCODE
		{
			set{ _legalcode=value;}
			get{return _legalcode;}
		}
		public Guid PGUID
		{
			set{ _pguid=value;}
			get{return _pguid;}
		}
		public DateTime LASTMODIFYDATE
		{
			set{ _lastmodifydate=value;}
			get{return _lastmodifydate;}
		}
		public int CHECKSTATE
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		public int BATCHID
		{
			set{ _batchid=value;}
			get{return _batchid;}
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
        public DateTime OPRDATE
		{
			set{ _oprdate=value;}
            get { return _oprdate; }
		}
		#endregion Model

	}
}
