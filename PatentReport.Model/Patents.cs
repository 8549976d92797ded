/*
 * Carries one patent's full record as plain properties: filing and classification details, project
 * background, technology and product fields, legal status and dates, unit and user fields, batch
 * and check state, and a set of old* fields. There is no logic beyond storing values, so callers
 * own all validation and any consistency between related fields. Its BATCHID, CORPID, UNITNAME,
 * USERID, USERNAME and OPRDATE match BATCHINFO's properties by name and type.
 */
using System;
namespace PatentReport.Model
{
	/// <summary>
	/// 实体类Patents 。(属性说明自动提取数据库字段的描述信息)
	/// </summary>
    [Serializable]
    public class Patents : BaseModel
    {
		/// <summary>
		/// The constructor sets nothing; all starting values come from the field initializers
		/// below.
		/// </summary>
		public Patents()
		{}
		#region Model
		private int _id;
		private string _patentname;
		/// <summary>
		/// APPLYTYPE and PATENTTYPE are strings, so any code scheme for them is applied by callers
		/// and is not enforced here.
		/// </summary>
		private string _applytype;
		private string _patenttype;
		private string _patentno;
		private string _statename;
		/// <summary>
		/// APPLYDATE, ACCREDITDATE, ENDDATE, LEGALDATE and LASTMODIFYDATE are non-nullable DateTime
		/// fields without initializers, so each reads as DateTime.MinValue until set, and a missing
		/// date cannot be told apart from MinValue.
		/// </summary>
		private DateTime _applydate;
		/// <summary>
		/// APPLICANT, INVENTOR and COAPPLICANT are single strings; how several names share one
		/// value is up to callers.
		/// </summary>
		private string _applicant;
		private string _inventor;
		private string _projectbackground;
		private string _projectdepartment;
		private string _projectname;
		private string _projectno;
		private string _apptechnology;
		private string _appproduct;
		private string _productname;
		private string _appchildclassname;
		private string _component;
		private string _customizeddata;
		/// <summary>
		/// LEGALSTATUS and EXPORTSTATUS are ints that default to 0; nothing here limits them to a
		/// range.
		/// </summary>
		private int _legalstatus;
		/// <summary>
		/// MAINSORTNO and SUBSORTNO are separate strings, and nothing checks that a SUBSORTNO fits
		/// under its MAINSORTNO.
		/// </summary>
		private string _mainsortno;
		private string _subsortno;
		private string _coapplicant;
		private string _priority;
		private string _agency;
		private string _bulletinno;
		private string _caption;
		private int _exportstatus;
		private DateTime _accreditdate;
		private DateTime _enddate;
		private string _legalcode;
		/// <summary>
		/// PGUID reads as Guid.Empty until assigned; Attachments, Laws, PCTLAW and Trademarks each
		/// declare a Guid PGUID of the same type.
		/// </summary>
		private Guid _pguid;
		/// <summary>
		/// From here on most fields carry explicit initializers: the ints start at 0, UNITNAME and
		/// USERNAME start as empty strings, and OPRDATE starts at DateTime.MinValue, so a fresh
		/// object holds no null text in these slots.
		/// </summary>
		private int _plevel = 0;
		private DateTime _legaldate;
		/// <summary>
		/// CHECKSTATE starts at 0 and is a bare int; no transition rules are enforced when it is
		/// set.
		/// </summary>
		private int _checkstate = 0;
		private DateTime _lastmodifydate;
		private int _batchid = 0;
		private int _corpid = 0;
		private string _unitname = "";
		private int _userid = 0;
		private string _username = "";
		private DateTime _oprdate = DateTime.MinValue;
		/// <summary>
		/// The old* fields pair int codes (oldBACKGROUND, oldSCIENCE, oldAPPLYAREA) with strings
		/// (oldSCIENCEPRO, oldSummary); the strings start empty, not null.
		/// </summary>
		private int _oldbackground = 0;
		private int _oldscience = 0;
		private string _oldsciencepro = "";
		private int _oldapplyarea = 0;
		private string _oldsummary = "";
		/// <summary>
		/// IsStatistics is an int, not a bool, so any integer is accepted; 0 is its starting value.
		/// </summary>
		private int _IsStatistics = 0;

		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 专利名称
		/// </summary>
		public string PATENTNAME
		{
			set{ _patentname=value;}
			get{return _patentname;}
		}
		/// <summary>
		/// 申请类型
		/// </summary>
		public string APPLYTYPE
		{
			set{ _applytype=value;}
			get{return _applytype;}
		}
		/// <summary>
		/// 专利分类
		/// </summary>
		public string PATENTTYPE
		{
			set{ _patenttype=value;}
			get{return _patenttype;}
		}
		/// <summary>
		/// 专利申请号
		/// </summary>
		public string PATENTNO
		{
			set{ _patentno=value;}
			get{return _patentno;}
		}
		/// <summary>
		/// 当前状态
		/// </summary>
		public string STATENAME
		{
			set{ _statename=value;}
			get{return _statename;}
		}
		/// <summary>
		/// 申请日期
		/// </summary>
		public DateTime APPLYDATE
		{
			set{ _applydate=value;}
			get{return _applydate;}
		}
		/// <summary>
		/// 申请人
		/// </summary>
		public string APPLICANT
		{
			set{ _applicant=value;}
			get{return _applicant;}
		}
		/// <summary>
		/// 发明人
		/// </summary>
		public string INVENTOR
		{
			set{ _inventor=value;}
			get{return _inventor;}
		}
		/// <summary>
		/// 依托项目背景
		/// </summary>
		public string PROJECTBACKGROUND
		{
			set{ _projectbackground=value;}
			get{return _projectbackground;}
		}
		/// <summary>
		/// 依托项目牵头单位
		/// </summary>
		public string PROJECTDEPARTMENT
		{
			set{ _projectdepartment=value;}
			get{return _projectdepartment;}
		}
		/// <summary>
		/// 依托项目名称
		/// </summary>
		public string PROJECTNAME
		{
			set{ _projectname=value;}
			get{return _projectname;}
		}
		/// <summary>
		/// 依托项目编号
		/// </summary>
		public string PROJECTNO
		{
			set{ _projectno=value;}
			get{return _projectno;}
		}
		/// <summary>
		/// 技术
		/// </summary>
		public string APPTECHNOLOGY
		{
			set{ _apptechnology=value;}
			get{return _apptechnology;}
		}
		/// <summary>
		/// 产品
		/// </summary>
		public string APPPRODUCT
		{
			set{ _appproduct=value;}
			get{return _appproduct;}
		}
		/// <summary>
		/// 产品名称
		/// </summary>
		public string PRODUCTNAME
		{
			set{ _productname=value;}
			get{return _productname;}
		}
		/// <summary>
		/// 所属中小类
		/// </summary>
		public string APPCHILDCLASSNAME
		{
			set{ _appchildclassname=value;}
			get{return _appchildclassname;}
		}
		/// <summary>
		/// 零部件
		/// </summary>
		public string COMPONENT
		{
			set{ _component=value;}
			get{return _component;}
		}
		/// <summary>
		/// 定制数据
		/// </summary>
		public string CUSTOMIZEDDATA
		{
			set{ _customizeddata=value;}
			get{return _customizeddata;}
		}
		/// <summary>
		/// 当前法律状态
		/// </summary>
		public int LEGALSTATUS
		{
			set{ _legalstatus=value;}
			get{return _legalstatus;}
		}
		/// <summary>
		/// 国际分类号-大类
		/// </summary>
		public string MAINSORTNO
		{
			set{ _mainsortno=value;}
			get{return _mainsortno;}
		}
		/// <summary>
		/// 国际分类号-小类
		/// </summary>
		public string SUBSORTNO
		{
			set{ _subsortno=value;}
			get{return _subsortno;}
		}
		/// <summary>
		/// 共同申请人
		/// </summary>
		public string COAPPLICANT
		{
			set{ _coapplicant=value;}
			get{return _coapplicant;}
		}
		/// <summary>
		/// 优先权项
		/// </summary>
		public string PRIORITY
		{
			set{ _priority=value;}
			get{return _priority;}
		}
		/// <summary>
		/// 代理机构
		/// </summary>
		public string AGENCY
		{
			set{ _agency=value;}
			get{return _agency;}
		}
		/// <summary>
		/// 发明公布号
		/// </summary>
		public string BULLETINNO
		{
			set{ _bulletinno=value;}
			get{return _bulletinno;}
		}
		/// <summary>
		/// CAPTION has no description and no initializer, so it starts as null like the other
		/// uninitialized strings.
		/// </summary>
		public string CAPTION
		{
			set{ _caption=value;}
			get{return _caption;}
		}
		public int EXPORTSTATUS
		{
			set{ _exportstatus=value;}
			get{return _exportstatus;}
		}
		/// <summary>
		/// 专利公告日
		/// </summary>
		public DateTime ACCREDITDATE
		{
			set{ _accreditdate=value;}
			get{return _accreditdate;}
		}
		/// <summary>
		/// 失效日(专利有效期)
		/// </summary>
		public DateTime ENDDATE
		{
			set{ _enddate=value;}
			get{return _enddate;}
		}
		/// <summary>
		/// 法律机构标识
		/// </summary>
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
		public int PLEVEL
		{
			set{ _plevel=value;}
			get{return _plevel;}
		}
		public DateTime LEGALDATE
		{
			set{ _legaldate=value;}
			get{return _legaldate;}
		}
		public int CHECKSTATE
		{
			set{ _checkstate=value;}
			get{return _checkstate;}
		}
		public DateTime LASTMODIFYDATE
		{
			set{ _lastmodifydate=value;}
			get{return _lastmodifydate;}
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
			get{return _oprdate;}
		}
		public int oldBACKGROUND
		{
			set{ _oldbackground = value;}
			get{return _oldbackground;}
		}
		public int oldSCIENCE 
		{
			set{ _oldscience=value;}
			get{return _oldscience;}
		}
		public string oldSCIENCEPRO
		{
			set{ _oldsciencepro=value;}
			get{return _oldsciencepro;}
		}
		public int oldAPPLYAREA
		{
			set{ _oldapplyarea=value;}
			get{return _oldapplyarea;}
		}
		public string oldSummary
		{
			set{ _oldsummary=value;}
			get{return _oldsummary;}
		}
		public int IsStatistics
		{ 
			set{_IsStatistics=value;}
			get{return _IsStatistics;}
		}
		#endregion Model

	}
}
