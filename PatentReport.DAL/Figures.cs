/*
 * Binds the shared BaseDAL operations to Figures entities through IFigures.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class Figures : BaseDAL<Model.Figures>,IFigures
    {

    }
}
