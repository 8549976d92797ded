namespace PatentReport.IDAL
{
    /// <summary>
    /// Organizationals 数据访问接口
    /// </summary>
    public interface IOrganizationals : IBaseDAL<PatentReport.Model.Organizationals>
    {
    }
}
