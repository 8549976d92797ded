/*
 * Holds one PCTLAW record: agency name, application date and number, state name, apply number, law
 * status, accredit number and date, a creation date and a PGUID. Each property stores its value
 * unchecked.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类PCTLAW 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class PCTLAW : BaseModel
    {
        public PCTLAW()
        { }
        #region Model
        private int _id;
        private string _agencyname;
        /// <summary>
        /// APPLICATIONDATE is a string while ACCREDITDATE and CREATEDATE are DateTime, so the
        /// application date is never parsed or range-checked here and may hold any text, including
        /// null.
        /// </summary>
        private string _applicationdate;
        private string _applicationnumber;
        private string _statename;
        private string _applyno;
        /// <summary>
        /// LAWSTATUS is kept as text here, unlike the int LAWSTATUS on Laws and the int LEGALSTATUS
        /// on Patents.
        /// </summary>
        private string _lawstatus;
        private string _accreditno;
        /// <summary>
        /// Both DateTime fields are non-nullable, so an absent accredit date reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _accreditdate;
        private DateTime _createdate;
        private Guid _pguid;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string AGENCYNAME
        {
            set { _agencyname = value; }
            get { return _agencyname; }
        }
        public string APPLICATIONDATE
        {
            set { _applicationdate = value; }
            get { return _applicationdate; }
        }
        public string APPLICATIONNUMBER
        {
            set { _applicationnumber = value; }
            get { return _applicationnumber; }
        }
        public string STATENAME
        {
            set { _statename = value; }
            get { return _statename; }
        }
        public string APPLYNO
        {
            set { _applyno = value; }
            get { return _applyno; }
        }
        public string LAWSTATUS
        {
            set { _lawstatus = value; }
            get { return _lawstatus; }
        }
        public string ACCREDITNO
        {
            set { _accreditno = value; }
            get { return _accreditno; }
        }
        public DateTime ACCREDITDATE
        {
            set { _accreditdate = value; }
            get { return _accreditdate; }
        }
        public DateTime CREATEDATE
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        public Guid PGUID
        {
            set { _pguid = value; }
            get { return _pguid; }
        }
        #endregion Model

    }
}
