/*
 * Binds the shared BaseDAL operations to Classify entities through IClassify.
 */
using PatentReport.Model;
using PatentReport.IDAL;
namespace PatentReport.DAL
{
    public class Classify : BaseDAL<PatentReport.Model.Classify>,IClassify
    {
    }
}
