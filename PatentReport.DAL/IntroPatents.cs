/*
 * Binds the shared BaseDAL operations to IntroPatents entities via IIntroPatents.
 */
using PatentReport.DAL;
using PatentReport.IDAL;
using PatentReport.Model;

namespace PatentReport.DAL
{
    public class IntroPatents:BaseDAL<Model.IntroPatents>,IIntroPatents
    {

    }
}
