namespace PatentReport.IDAL
{
    /// <summary>
    /// Figures 数据访问接口
    /// </summary>
    public interface IFigures : IBaseDAL<PatentReport.Model.Figures>
    {
    }
}
