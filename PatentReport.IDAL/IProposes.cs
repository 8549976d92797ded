namespace PatentReport.IDAL
{
    /// <summary>
    /// Proposes 数据访问接口
    /// </summary>
    public interface IProposes : IBaseDAL<PatentReport.Model.Proposes>
    {
    }
}
