namespace PatentReport.IDAL
{
    /// <summary>
    /// Softwares 数据访问接口
    /// </summary>
    public interface ISoftwares : IBaseDAL<PatentReport.Model.Softwares>
    {
    }
}
