/*
 * Creates data-access objects by loading the PatentReport.DAL assembly and instantiating a class
 * named by the caller from it, cast to T.
 */
using System;
using System.Reflection;

namespace PatentReport.DALFactory
{
    public class DataAccess<T> where T : class
        {
        private static readonly string assemblyName = @"PatentReport.DAL";
        private DataAccess() { }

        public static T CreateDAL(string type)
        {
            // For example, type "Report" becomes "PatentReport.DAL.Report".
            string typeName = string.Format(assemblyName + ".{0}", type);
            try
            {
                // An unknown type name makes CreateInstance return null, so the caller gets null
                // rather than an exception.
                return (T)Assembly.Load(assemblyName).CreateInstance(typeName);
            }
            catch (Exception e)
            {
                throw new Exception(e.Message + "1111");
            }

        }
    }
}
