/*
 * Binds the shared BaseDAL operations to Users entities through IUsers.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class Users : BaseDAL<Model.Users>, IUsers
    {
        
    }
}
