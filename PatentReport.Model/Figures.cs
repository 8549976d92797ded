/*
 * Holds one picture record: an ID, a PICPATH string, and nullable PATENTID and USERID.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类Figures 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class Figures:BaseModel
    {
        public Figures()
        { }
        #region Model
        private int _id;
        /// <summary>
        /// PATENTID and USERID are int?, so unlike the other model ids they can hold null, which
        /// lets callers tell an unset id from 0.
        /// </summary>
        private int? _patentid;
        private string _picpath;
        private int? _userid;
        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int? PATENTID
        {
            set { _patentid = value; }
            get { return _patentid; }
        }
        public string PICPATH
        {
            set { _picpath = value; }
            get { return _picpath; }
        }
        public int? USERID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        #endregion Model

    }
}
