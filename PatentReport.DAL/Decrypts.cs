/*
 * Binds the shared BaseDAL operations to Decrypts entities through IDecrypts.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class Decrypts : BaseDAL<Model.Decrypts>,IDecrypts
    {

    }
}
