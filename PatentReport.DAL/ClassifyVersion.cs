/*
 * Binds the shared BaseDAL operations to ClassifyVersion entities via IClassifyVersion.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class ClassifyVersion : BaseDAL<PatentReport.Model.ClassifyVersion>,IClassifyVersion
    {

    }
}
