/*
 * Carries one attachment record as five plain properties with no logic. Nothing checks the path,
 * the type or the ids, so whatever a caller sets is stored and returned unchanged.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类Attachments 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Attachments : BaseModel
    {
        public Attachments()
        { }
        #region Model
        private int _id;
        private string _filepath;
        private string _attachmenttype;
        /// <summary>
        /// Until assigned, ID and USERID read as 0 and PGUID reads as Guid.Empty, so an unset value
        /// cannot be told apart from a stored default.
        /// </summary>
        private int _userid;
        private Guid _pguid;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 文件路径
        /// </summary>
        public string FILEPATH
        {
            set { _filepath = value; }
            get { return _filepath; }
        }
        /// <summary>
        /// 附件类型
        /// </summary>
        public string ATTACHMENTTYPE
        {
            set { _attachmenttype = value; }
            get { return _attachmenttype; }
        }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public int USERID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 专利obj-guid
        /// </summary>
        public Guid PGUID
        {
            set { _pguid = value; }
            get { return _pguid; }
        }
        #endregion Model

    }
}
