namespace PatentReport.IDAL
{
    /// <summary>
    /// Country 数据访问接口
    /// </summary>
    public interface ICountry : IBaseDAL<PatentReport.Model.Country>
    {
    }
}
