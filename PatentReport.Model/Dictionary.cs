/*
 * Holds one dictionary entry: an int ID and the strings DICTNO, DICTNAME, PDICTNO and DICTTYPE,
 * each stored as set with no lookups or checks.
 */
using System;
namespace PatentReport.Model
{
    /// <summary>
    /// 实体类Dictionary 。(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
	public class Dictionary:BaseModel
	{
		public Dictionary()
		{}
		#region Model
		private int _id;
		private string _dictno;
		private string _dictname;
		/// <summary>
		/// PDICTNO is plain text; nothing here checks it against any entry's DICTNO, so any such
		/// matching is left to callers.
		/// </summary>
		private string _pdictno;
        private string _dicttype;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string DICTNO
		{
			set{ _dictno=value;}
			get{return _dictno;}
		}
		public string DICTNAME
		{
			set{ _dictname=value;}
			get{return _dictname;}
		}

		public string PDICTNO
		{
			set{ _pdictno=value;}
			get{return _pdictno;}
		}
        /// <summary>
        /// 字典类型
        /// </summary>
        public string DICTTYPE
        {
            set { _dicttype = value; }
            get { return _dicttype; }
        }
		#endregion Model

	}
}
