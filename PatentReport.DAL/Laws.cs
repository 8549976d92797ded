/*
 * Empty class; Laws data access comes from BaseDAL and is exposed as ILaws.
 */
using PatentReport.Model;
using System.Data.Common;
using System.Data.OleDb;//需要引入命名空间
using System.Data.SqlClient;//需要引入命名空间

namespace PatentReport.DAL
{
    public class Laws : BaseDAL<PatentReport.Model.Laws>, PatentReport.IDAL.ILaws
    {
    }
}
