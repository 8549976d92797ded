namespace PatentReport.IDAL
{
    /// <summary>
    /// IntroPatents 数据访问接口
    /// </summary>
    public interface IIntroPatents : IBaseDAL<PatentReport.Model.IntroPatents>
    {
    }
}
