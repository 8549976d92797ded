/*
 * Binds the shared BaseDAL operations to Proposes entities through IProposes.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class Proposes : BaseDAL<PatentReport.Model.Proposes>,IProposes
    {
    }
}
