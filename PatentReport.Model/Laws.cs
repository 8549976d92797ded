/*
 * Holds one Laws record: an int LAWSTATUS, a CHANGEDATE, a DESCRIPTION, a USERID and a PGUID, all
 * plain properties without checks.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类Laws 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Laws: BaseModel
    {
        public Laws()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// LAWSTATUS is an int here while PCTLAW.LAWSTATUS is a string, so values move between the
        /// two only through an explicit conversion by callers.
        /// </summary>
        private int _lawstatus;
        private DateTime _changedate;
        private string _description;
        private int _userid;
        /// <summary>
        /// PGUID has the same name and Guid type as Patents.PGUID; it reads as Guid.Empty until
        /// set.
        /// </summary>
        private Guid _pguid;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int LAWSTATUS
        {
            set { _lawstatus = value; }
            get { return _lawstatus; }
        }
        public DateTime CHANGEDATE
        {
            set { _changedate = value; }
            get { return _changedate; }
        }
        public string DESCRIPTION
        {
            set { _description = value; }
            get { return _description; }
        }
        public int USERID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        public Guid PGUID
        {
            set { _pguid = value; }
            get { return _pguid; }
        }
        #endregion Model

    }
}
