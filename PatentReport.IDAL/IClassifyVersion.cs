namespace PatentReport.IDAL
{
    /// <summary>
    /// ClassifyVersion 数据访问接口
    /// </summary>
    public interface IClassifyVersion : IBaseDAL<PatentReport.Model.ClassifyVersion>
    {
    }
}
