using PatentReport.Model;
using System.Collections.Generic;
using System.Data;

namespace PatentReport.IDAL
{
    /// <summary>
    /// 数据访问层基础接口，由BaseDAL实现
    /// </summary>
    public interface IBaseDAL<T> where T : BaseModel, new()
    {
        int Exists(string sql);
        int Exists(List<IDataParameter> paramList, string sql);
        int Insert(string sql);
        int Insert(string sql, List<IDataParameter> paramList);
        int Inserts(IList<string> sql);
        int Update(string sql);
        int Update(string sql, List<IDataParameter> parameter);
        int Updates(IList<string> sql);
        int Deletes(IList<string> sql);
        int Delete(string sql);
        int Delete(string sql, List<IDataParameter> paramList);
        object Select(string sql);
        object Select(string sql, List<IDataParameter> paramList);
        IList<T1> SelectIn<T1>(string sql);
        DataSet SelectInDataSet(string sql);
        T1 SelectByObject<T1>(string sql);
        int Operate(IList<string> sql);
    }
}
