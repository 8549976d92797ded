namespace PatentReport.Utility
{
    /// <summary>
    /// 枚举
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// 成果类型
        /// </summary>
        public enum PType
        {
            /// <summary>
            /// 自主专利
            /// </summary>
            自主专利 = 0,
            /// <summary>
            /// 引进专利
            /// </summary>
            引进专利 = 1,
            /// <summary>
            /// 商标
            /// </summary>
            商标 = 2,
            /// <summary>
            /// 软件著作权
            /// </summary>
            软件著作权 = 3,
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        public enum CheckState
        {
            /// <summary>
            /// 未审核
            /// </summary>
            未审核 = 0,
            /// <summary>
            /// 审核通过
            /// </summary>
            审核通过 = 1,
            /// <summary>
            /// 审核不通过
            /// </summary>
            审核不通过 = 2,
        }

        /// <summary>
        /// 字典类型
        /// </summary>
        public enum DicType
        {
            /// <summary>
            /// 业务状态
            /// </summary>
            业务状态 = 1001,
            /// <summary>
            /// 驰名商标认定机构
            /// </summary>
            驰名商标认定机构 = 1002,
            /// <summary>
            /// 专利申请类型
            /// </summary>
            专利申请类型 = 1003,
            /// <summary>
            /// 专利类型
            /// </summary>
            专利类型 = 1004,
            /// <summary>
            /// 专利项目背景
            /// </summary>
            专利项目背景 = 1005,
            /// <summary>
            /// 专利实施方式
            /// </summary>
            专利实施方式 = 1006,
            /// <summary>
            /// 许可类别
            /// </summary>
            许可类别 = 1009,
            /// <summary>
            /// 引进类型
            /// </summary>
            引进类型 = 1007,
            /// <summary>
            /// 法律状态
            /// </summary>
            法律状态 = 1008,
            /// <summary>
            /// 国别
            /// </summary>
            国别 = 3002,
            /// <summary>
            /// 缴费名称
            /// </summary>
            缴费名称 = 6001,
            /// <summary>
            /// 民族
            /// </summary>
            民族 = 1022,
            /// <summary>
            /// 省
            /// </summary>
            省 = 1023,
            /// <summary>
            /// 熟练程度
            /// </summary>
            熟练程度 = 1029,
            /// <summary>
            /// 所属行业
            /// </summary>
            所属行业 = 2001,
            /// <summary>
            /// 外语语种
            /// </summary>
            外语语种 = 1028,
            /// <summary>
            /// 文化水平
            /// </summary>
            文化程度 = 1025,
            /// <summary>
            /// 性别
            /// </summary>
            性别 = 1021,
            /// <summary>
            /// 学位
            /// </summary>
            学位 = 1026,
            /// <summary>
            /// 业务领域
            /// </summary>
            业务领域 = 9003,
            /// <summary>
            /// 政治面貌
            /// </summary>
            政治面貌 = 1024,
            /// <summary>
            /// 职称
            /// </summary>
            职称 = 1027,
            /// <summary>
            /// 字典类别
            /// </summary>
            字典类别 = 0,
            /// <summary>
            /// 商标类型
            /// </summary>
            商标类型 = 9001,
            /// <summary>
            /// 专利转让类型
            /// </summary>
            专利转让类型 = 4001,
            /// <summary>
            /// 专利应用技术领域
            /// </summary>
            专利应用技术领域 = 9004,
            /// <summary>
            /// 保护形式
            /// </summary>
            保护形式 = 9002,
        }
        /// <summary>
        /// 取得方式
        /// </summary>
        public enum DroitType
        {
            /// <summary>
            /// 原始取得
            /// </summary>
            原始取得 = 0,
            /// <summary>
            /// 继受取得
            /// </summary>
            继受取得 = 1
        }
    }
}
