/*
 * Keeps an int ID and three strings for a name and two codes, each behind a get/set property with
 * no validation. None of the fields has an initializer, so the strings stay null until assigned.
 */
using System;

namespace PatentReport.Model
{
    [Serializable]
    public class Department : BaseModel
    {
        #region Private variables

        private int _id;
        private string _dname;
        private string _dcode;
        private string _pcode;

        #endregion
        #region MemberProperty

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string DName
        {
            get { return _dname; }
            set { _dname = value; }
        }

        public string DCode
        {
            get { return _dcode; }
            set { _dcode = value; }
        }

        public string PCode
        {
            get { return _pcode; }
            set { _pcode = value; }
        }

        #endregion
    }

}
