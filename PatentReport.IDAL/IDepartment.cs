namespace PatentReport.IDAL
{
    /// <summary>
    /// Department 数据访问接口
    /// </summary>
    public interface IDepartment : IBaseDAL<PatentReport.Model.Department>
    {
    }
}
