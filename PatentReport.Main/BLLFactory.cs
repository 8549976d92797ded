namespace PatentReport.Main
{
    /// <summary>
    /// 业务逻辑对象工厂
    /// </summary>
    public class BLLFactory
    {
        public PatentReport.BLL.Patents PatentsBll { get { return new PatentReport.BLL.Patents(); } }
        public PatentReport.BLL.Laws LawsBll { get { return new PatentReport.BLL.Laws(); } }
        public PatentReport.BLL.PCTLAW PCTLAWBll { get { return new PatentReport.BLL.PCTLAW(); } }
        public PatentReport.BLL.Implements ImplementsBll { get { return new PatentReport.BLL.Implements(); } }
        public PatentReport.BLL.Decrypts DecryptsBll { get { return new PatentReport.BLL.Decrypts(); } }
        public PatentReport.BLL.Attachments AttachmentsBll { get { return new PatentReport.BLL.Attachments(); } }
        public PatentReport.BLL.Softwares SoftwaresBll { get { return new PatentReport.BLL.Softwares(); } }
        public PatentReport.BLL.Trademarks TrademarksBll { get { return new PatentReport.BLL.Trademarks(); } }
        public PatentReport.BLL.IntroPatents IntroPatentsBll { get { return new PatentReport.BLL.IntroPatents(); } }
        public PatentReport.BLL.Reports ReportsBll { get { return new PatentReport.BLL.Reports(); } }
        public PatentReport.BLL.Organizationals OrganizationalsBll { get { return new PatentReport.BLL.Organizationals(); } }
        public PatentReport.BLL.Country CountryBll { get { return new PatentReport.BLL.Country(); } }
        public PatentReport.BLL.Classify ClassifyBll { get { return new PatentReport.BLL.Classify(); } }
        public PatentReport.BLL.ClassifyVersion ClassifyVersionBll { get { return new PatentReport.BLL.ClassifyVersion(); } }
        public PatentReport.BLL.Dictionary DictionaryBll { get { return new PatentReport.BLL.Dictionary(); } }
        public PatentReport.BLL.BATCHINFO BATCHINFOBLL { get { return new PatentReport.BLL.BATCHINFO(); } }
    }
}
