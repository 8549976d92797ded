/*
 * Ties the Users model to BaseBLL under the key "Users". Construction throws when the base Dal
 * does not implement IUsers.
 */
using System.Data.OleDb;

namespace PatentReport.BLL
{
    public class Users : BaseBLL<PatentReport.Model.Users>
    {
        private const string _Type = "Users";
        private PatentReport.IDAL.IUsers _Dal;
        public Users() : base(_Type)
        {
            _Dal = Dal as PatentReport.IDAL.IUsers;
            if (_Dal == null)
            {
                throw new System.NullReferenceException(_Type);
            }
        }
    }
}
