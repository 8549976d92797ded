namespace PatentReport.IDAL
{
    /// <summary>
    /// Laws 数据访问接口
    /// </summary>
    public interface ILaws : IBaseDAL<PatentReport.Model.Laws>
    {
    }
}
