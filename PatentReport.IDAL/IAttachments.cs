namespace PatentReport.IDAL
{
    /// <summary>
    /// Attachments 数据访问接口
    /// </summary>
    public interface IAttachments : IBaseDAL<PatentReport.Model.Attachments>
    {
    }
}
