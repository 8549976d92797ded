/*
 * Holds an int ID and three strings behind get/set properties that store and return them
 * unchanged. Unlike most model classes here, it carries no [Serializable] attribute.
 */
namespace PatentReport.Model
{
    public class  Country : BaseModel
    {
        private int _id;
        private string _statename;

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// The property names here are lower case, unlike the upper-case names in the other models.
        /// </summary>
        public string statename
        {
            set { _statename = value; }
            get { return _statename; }
        }
        private string _code;

        public string code
        {
            set { _code = value; }
            get { return _code; }
        }

        private string _pcode;

        public string pcode
        {
            set { _pcode = value; }
            get { return _pcode; }
        }
    }
}
