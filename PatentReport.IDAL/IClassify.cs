namespace PatentReport.IDAL
{
    /// <summary>
    /// Classify 数据访问接口
    /// </summary>
    public interface IClassify : IBaseDAL<PatentReport.Model.Classify>
    {
    }
}
