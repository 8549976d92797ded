namespace PatentReport.IDAL
{
    /// <summary>
    /// Implements 数据访问接口
    /// </summary>
    public interface IImplements : IBaseDAL<PatentReport.Model.Implements>
    {
    }
}
