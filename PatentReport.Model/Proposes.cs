/*
 * Holds a text proposal with its classification version and version name, creation date, unit code
 * and user name. Each property stores and returns its field unchanged. The class is [Serializable]
 * and has only an empty constructor.
 */
#region

using System;

#endregion

namespace PatentReport.Model
{
    [Serializable]
    public class Proposes : BaseModel
    {
        public Proposes()
        {
        }

        #region Model
        private int _id;
        private string _proposecontent;
        private string _classifyversion;
        private DateTime _createdate;
        private string _unitcode;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        public string PROPOSECONTENT
        {
            set { _proposecontent = value; }
            get { return _proposecontent; }
        }

        /// <summary>
        /// CLASSIFYVERSION is a string, while Classify.VERSIONID is an int; nothing in this class
        /// converts between them.
        /// </summary>
        public string CLASSIFYVERSION
        {
            set { _classifyversion = value; }
            get { return _classifyversion; }
        }
        /// <summary>
        /// This field is declared beside its property but behaves like the fields above: it is null
        /// until assigned.
        /// </summary>
        private string _classifyversionname;

        public string CLASSIFYVERSIONNAME
        {
            set { _classifyversionname = value; }
            get { return _classifyversionname; }
        }

        public DateTime CREATEDATE
        {
            set { _createdate = value; }
            get { return _createdate; }
        }

        public string UNITCODE
        {
            set { _unitcode = value; }
            get { return _unitcode; }
        }
        private string _username;

        public string USERNAME
        {
            set { _username = value; }
            get { return _username; }
        }

        #endregion Model
    }
}
