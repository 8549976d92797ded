/*
 * Empty class; every operation on the BATCHINFO model is inherited from BaseDAL, and the class
 * serves as the IBATCHINFO implementation.
 */
using System.Configuration;//需要引用system.configuration.dll组件
using System.Reflection;//反射命名空间
using System.Data.OleDb;//需要引入命名空间
using PatentReport.IDAL;
using PatentReport.Model;



namespace PatentReport.DAL
{
    public class BATCHINFO : BaseDAL<PatentReport.Model.BATCHINFO>, PatentReport.IDAL.IBATCHINFO
    {
    }
}
