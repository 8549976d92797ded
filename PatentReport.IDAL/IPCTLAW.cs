namespace PatentReport.IDAL
{
    /// <summary>
    /// PCTLAW 数据访问接口
    /// </summary>
    public interface IPCTLAW : IBaseDAL<PatentReport.Model.PCTLAW>
    {
    }
}
