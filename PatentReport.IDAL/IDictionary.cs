namespace PatentReport.IDAL
{
    /// <summary>
    /// Dictionary 数据访问接口
    /// </summary>
    public interface IDictionary : IBaseDAL<PatentReport.Model.Dictionary>
    {
    }
}
