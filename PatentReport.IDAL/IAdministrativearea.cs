namespace PatentReport.IDAL
{
    /// <summary>
    /// AdministrativeArea 数据访问接口
    /// </summary>
    public interface IAdministrativearea : IBaseDAL<PatentReport.Model.AdministrativeArea>
    {
    }
}
