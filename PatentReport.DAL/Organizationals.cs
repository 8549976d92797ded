/*
 * Binds shared BaseDAL operations to Organizationals entities via IOrganizationals.
 */
using PatentReport.Model;
using PatentReport.IDAL;

namespace PatentReport.DAL
{
    public class Organizationals : BaseDAL<PatentReport.Model.Organizationals>,IOrganizationals
    {
    }
}
