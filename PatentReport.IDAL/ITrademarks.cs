namespace PatentReport.IDAL
{
    /// <summary>
    /// Trademarks 数据访问接口
    /// </summary>
    public interface ITrademarks : IBaseDAL<PatentReport.Model.Trademarks>
    {
    }
}
