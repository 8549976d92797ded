namespace PatentReport.IDAL
{
    /// <summary>
    /// Patents 数据访问接口
    /// </summary>
    public interface IPatents : IBaseDAL<PatentReport.Model.Patents>
    {
    }
}
