/*
 * Turns a list of trademark records into one XML file. execute builds a Trademark element per
 * record, fills it with fixed child fields and an attachment element from CreateAttachment, then
 * saves everything under a ReportedData root. All nodes come from the single XmlDocument held by
 * the instance, and execute replaces that document's whole content on each call. Progress goes out
 * through ValueChanged once per record, and the counts go out through ExportValueChanged after
 * saving. When copying is on, each attachment file is also copied from the application base
 * directory to the same relative path under fjpath.
 */
using System;
using System.Collections.Generic;
using PatentReport.BLL;
using PatentReport.Model;
using System.Xml;

namespace PatentReport.XML
{
    /// <summary>
    /// Builds one XML report of trademarks. The counters belong to the instance and are set back
    /// to 0 at the start of each execute.
    /// </summary>
    public class Trademark
    {
        /// <summary>
        /// Lookup that CreateAttachment uses to fetch one trademark's attachment rows; it is
        /// created once in the constructor and reused for every record.
        /// </summary>
        private PatentReport.BLL.Attachments AttachmentsBLL = null;
        private bool copyAttachments;
        /// <summary>
        /// Target folder prefix, joined to each stored attachment path by plain string
        /// concatenation with no separator added.
        /// </summary>
        private string fjpath;

        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);

        /// <summary>
        /// Raised once for every list item, whether that item succeeded or failed, so listeners can
        /// drive a progress bar.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;
        protected void OnValueChanged(ValueEventArgs e)
        {
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
        public delegate void ExportValueChangeEventHandler(object sender, ExportEventArgs e);

        /// <summary>
        /// Raised once per execute, with exportType "TRADEMARK" and the three counters.
        /// </summary>
        public event ExportValueChangeEventHandler ExportValueChanged;
        protected void OnExportValueChanged(ExportEventArgs e)
        {
            if (ExportValueChanged != null)
                ExportValueChanged(this, e);
        }
        int successCount = 0;
        int failCount = 0;
        /// <summary>
        /// Counts records whose attachment lookup returned a list, even an empty one; it does not
        /// count individual attachments or copied files.
        /// </summary>
        int successCount_fj = 0;

        /// <summary>
        /// Owner document for every node CreateNode makes. Nodes built during the loop stay
        /// detached until the end, so RemoveAll before attaching them does not discard them.
        /// </summary>
        private XmlDocument xmlDoc = null;

        /// <summary>
        /// When copyAttachments is true, each attachment file is also copied under fjpath.
        /// </summary>
        public Trademark(bool copyAttachments, string fjpath)
        {
            this.copyAttachments = copyAttachments;
            this.fjpath = fjpath;
            if (AttachmentsBLL == null)
            {
                AttachmentsBLL = new PatentReport.BLL.Attachments();
            }
            if (xmlDoc == null)
            {
                xmlDoc = new XmlDocument();
            }
        }
        /// <summary>
        /// progressNum is the first progress value reported, so a caller running several exports
        /// can continue one count: with progressNum 10 and three records, listeners receive 10, 11
        /// and 12.
        /// </summary>
        public void execute(IList<Model.Trademarks> list, string savePath,int progressNum)
        {

            // The declaration is only created here; it is attached after the document is cleared,
            // because RemoveAll would otherwise drop it.
            XmlDeclaration xdec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
            XmlNode root = CreateNode("ReportedData", "");
            int index = progressNum;
            successCount = 0; failCount = 0; successCount_fj = 0;

            foreach (PatentReport.Model.Trademarks item in list)
            {

                // The record's element is appended to root only after all its children are built.
                // An exception anywhere before that leaves the record out of the file and counts
                // it as failed.
                try
                {
                    XmlNode node = CreateNode("Trademark", "");

                    XmlNode pguid_node = CreateNode("pguid", item.PGUID.ToString());
                    XmlNode trademarkname_node = CreateNode("trademarkname", string.IsNullOrEmpty(item.TRADEMARKNAME) ? "" : item.TRADEMARKNAME);
                    XmlNode trademarkno_node = CreateNode("trademarkno", string.IsNullOrEmpty(item.TRADEMARKNO) ? "" : item.TRADEMARKNO);
                    XmlNode applicant_node = CreateNode("applicant", string.IsNullOrEmpty(item.APPLICANT) ? "" : item.APPLICANT);
                    XmlNode ipcs_node = CreateNode("IPCs", string.IsNullOrEmpty(item.IPCS) ? "" : item.IPCS);
                    XmlNode registerunit_node = CreateNode("registerunit", string.IsNullOrEmpty(item.REGISTERUNIT) ? "" : item.REGISTERUNIT);
                    // Dates are written as yyyy-MM-dd, for example 2015-03-09. An empty string
                    // makes CreateNode leave the element without text.
                    XmlNode registerdate_node = CreateNode("registerdate", item.REGISTERDATE == null ? "" : item.REGISTERDATE.ToString("yyyy-MM-dd"));
                    XmlNode registertype_node = CreateNode("registertype", item.REGISTERTYPE == null ? "" : item.REGISTERTYPE.ToString());
                    XmlNode wellknowtrademark_node = CreateNode("wellknowtrademark", item.WELLKNOWTRADEMARK == null ? "" : item.WELLKNOWTRADEMARK.ToString());
                    XmlNode wellknowtrademarkdate_node = CreateNode("wellknowtrademarkdate", item.WELLKNOWTRADEMARKDATE == null ? "" : item.WELLKNOWTRADEMARKDATE.ToString("yyyy-MM-dd"));
                    XmlNode wellknowtrademarkorgan_node = CreateNode("wellknowtrademarkorgan", string.IsNullOrEmpty(item.WELLKNOWTRADEMARKORGAN) ? "" : item.WELLKNOWTRADEMARKORGAN);
                    XmlNode famoustrademark_node = CreateNode("famoustrademark", item.FAMOUSTRADEMARK == null ? "" : item.FAMOUSTRADEMARK.ToString());
                    XmlNode famoustrademarkdate_node = CreateNode("famoustrademarkdate", item.FAMOUSTRADEMARKDATE == null ? "" : item.FAMOUSTRADEMARKDATE.ToString("yyyy-MM-dd"));
                    XmlNode famoustrademarkorgan_node = CreateNode("famoustrademarkorgan", string.IsNullOrEmpty(item.FAMOUSTRADEMARKORGAN) ? "" : item.FAMOUSTRADEMARKORGAN);
                    XmlNode expirydate_node = CreateNode("expirydate", item.VALIDITYPERIOD == null ? "" : item.VALIDITYPERIOD.ToString("yyyy-MM-dd"));
                    XmlNode enddate_node = CreateNode("enddate", item.EXTENDVALIDITYPERIOD == null ? "" : item.EXTENDVALIDITYPERIOD.ToString("yyyy-MM-dd"));
                    XmlNode legalcode_node = CreateNode("legalcode", string.IsNullOrEmpty(item.LEGALCODE) ? "" : item.LEGALCODE);
                    // The attachment lookup, and any file copying, happens here for each record
                    // before its element is attached to root.
                    XmlNode attachment_node = CreateAttachment(item.PGUID);
                    // Appending order fixes the child order in the output file.
                    node.AppendChild(pguid_node);
                    node.AppendChild(trademarkname_node);
                    node.AppendChild(trademarkno_node);
                    node.AppendChild(applicant_node);
                    node.AppendChild(ipcs_node);
                    node.AppendChild(registerunit_node);
                    node.AppendChild(registerdate_node);
                    node.AppendChild(registertype_node);
                    node.AppendChild(wellknowtrademark_node);
                    node.AppendChild(wellknowtrademarkdate_node);
                    node.AppendChild(wellknowtrademarkorgan_node);
                    node.AppendChild(famoustrademark_node);
                    node.AppendChild(famoustrademarkdate_node);
                    node.AppendChild(famoustrademarkorgan_node);
                    node.AppendChild(expirydate_node);
                    node.AppendChild(enddate_node);
                    node.AppendChild(legalcode_node);
                    node.AppendChild(attachment_node);


                    root.AppendChild(node);
                    successCount++;
                }
                catch (Exception)
                {
                    failCount++;
                }
                
                // Reached after both success and failure, so the values stay consecutive across
                // all items.
                ValueEventArgs args = new ValueEventArgs();
                args.Value = index++;
                OnValueChanged(args);
            }

            // The counts are raised after the file is written, so listeners receive none when
            // Save throws.
            ExportEventArgs args1 = new ExportEventArgs();
            args1.exportType = "TRADEMARK";
            args1.successCount = successCount;
            args1.successCount_fj = successCount_fj;
            args1.failCount = failCount;

            // What an earlier execute left in the document is cleared first.
            xmlDoc.RemoveAll();
            xmlDoc.AppendChild(xdec);
            xmlDoc.AppendChild(root);
            // Save overwrites any existing file at savePath.
            xmlDoc.Save(savePath);
            OnExportValueChanged(args1);
        }
        //附件
        private XmlNode CreateAttachment(Guid pguid)
        {
            //附件
            XmlNode attachment_node = CreateNode("attachment", "");
            //附件列表
            var attachmentList = this.AttachmentsBLL.SelectIn("select * from Attachments where PGUID={" + pguid + "}");
            // A null list yields an empty attachment element and leaves successCount_fj unchanged;
            // an empty list is still counted but adds no items.
            if (attachmentList == null)
            {
                return attachment_node;
            }
            else
            {
                successCount_fj++;
            }
            //附件集合
            foreach (var item in attachmentList)
            {
                // Each attachment has its own try, so one failure does not stop the remaining
                // attachments. Because the item is appended before copying, a failed copy still
                // leaves that item in the XML.
                try
                {
                    //附件absract
                    XmlNode item_node = CreateNode("item", "");
                    //附件类型
                    XmlNode attachmenttype_node = CreateNode("type", item.ATTACHMENTTYPE);
                    //附件路径
                    XmlNode path_node = CreateNode("path", item.FILEPATH);

                    item_node.AppendChild(attachmenttype_node);
                    item_node.AppendChild(path_node);
                    attachment_node.AppendChild(item_node);

                    if (copyAttachments)
                    {
                        // The trimmed stored path serves as a relative path on both sides. With
                        // base C:\App\, fjpath D:\out\ and path files\a.pdf, the file goes from
                        // C:\App\files\a.pdf to D:\out\files\a.pdf.
                        string fileName = path_node.InnerText.Trim();
                        string sourcePath = AppDomain.CurrentDomain.BaseDirectory + fileName;
                        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(fjpath + fileName))) // 一定要对路径做判断.不然会报"找不到路径的一部分"
                        {
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fjpath + fileName));
                        }
                        // The overwrite flag lets a repeated export replace files copied earlier.
                        System.IO.File.Copy(sourcePath, fjpath + fileName, true);
                    }
                }
                catch (Exception)
                {

                }
            }
            return attachment_node;
        }
        private XmlNode CreateNode(string NodeName, string nodeValue)
        {
            XmlNode node = xmlDoc.CreateElement(NodeName);
            // A null or empty value leaves the element with no content, so it is written as a
            // self-closing tag.
            if (!string.IsNullOrEmpty(nodeValue))
            {
                node.InnerText = nodeValue;
            }
            return node;
        }
    }
}
