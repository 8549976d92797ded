/*
 * Binds the shared BaseDAL operations to Dictionary entities through IDictionary.
 */
using PatentReport.IDAL;
using PatentReport.Model;
using System.Collections.Generic;

namespace PatentReport.DAL
{
    public class Dictionary:BaseDAL<PatentReport.Model.Dictionary>, IDictionary
    {
    }
}
