namespace PatentReport.IDAL
{
    /// <summary>
    /// Reports 数据访问接口
    /// </summary>
    public interface IReports : IBaseDAL<PatentReport.Model.Reports>
    {
    }
}
