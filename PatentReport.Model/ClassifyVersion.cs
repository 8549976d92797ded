/*
 * Holds one version record: an ID, VERSION, TITLE and REMARK text, and a CREATEDATE, each a plain
 * get/set with no validation.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类ClassifyVersion 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ClassifyVersion:BaseModel
    {
        public ClassifyVersion()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// VERSION is a string, so sorting or comparing versions compares text character by
        /// character; for example "10" sorts before "9".
        /// </summary>
        private string _version;
        private string _title;
        private string _remark;
        /// <summary>
        /// CREATEDATE is a non-nullable DateTime, so an unset value reads as DateTime.MinValue
        /// rather than null.
        /// </summary>
        private DateTime _createdate;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string VERSION
        {
            set { _version = value; }
            get { return _version; }
        }
        public string TITLE
        {
            set { _title = value; }
            get { return _title; }
        }
        public string REMARK
        {
            set { _remark = value; }
            get { return _remark; }
        }
        public DateTime CREATEDATE
        {
            set { _createdate = value; }
            get { return _createdate; }
        }
        #endregion Model

    }
}
