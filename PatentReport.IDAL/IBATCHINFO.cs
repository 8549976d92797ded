namespace PatentReport.IDAL
{
    /// <summary>
    /// BATCHINFO 数据访问接口
    /// </summary>
    public interface IBATCHINFO : IBaseDAL<PatentReport.Model.BATCHINFO>
    {
    }
}
