/*
 * Binds the shared BaseDAL operations to Department entities through IDepartment.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class Department : BaseDAL<PatentReport.Model.Department>,IDepartment
    {

    }
}
