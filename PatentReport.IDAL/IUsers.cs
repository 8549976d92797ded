namespace PatentReport.IDAL
{
    /// <summary>
    /// Users 数据访问接口
    /// </summary>
    public interface IUsers : IBaseDAL<PatentReport.Model.Users>
    {
    }
}
