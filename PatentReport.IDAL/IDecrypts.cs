namespace PatentReport.IDAL
{
    /// <summary>
    /// Decrypts 数据访问接口
    /// </summary>
    public interface IDecrypts : IBaseDAL<PatentReport.Model.Decrypts>
    {
    }
}
