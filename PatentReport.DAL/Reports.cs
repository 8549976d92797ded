/*
 * Binds the shared BaseDAL operations to Reports entities through IReports.
 */
using PatentReport.IDAL;
using PatentReport.Model;

namespace PatentReport.DAL
{
    public class Reports : BaseDAL<PatentReport.Model.Reports>,IReports
    {
    }
}
