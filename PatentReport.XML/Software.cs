/*
 * Writes a list of software registration records to an XML file, giving each record its fields and
 * an attachment element built from the attachment rows stored under the record's PGUID. When
 * copyAttachments is set, each attachment file is also copied from the application base directory
 * to the same relative path under fjpath. execute resets the success, failure and attachment
 * counters, raises ValueChanged once per record and saves the file. Only after the save does it
 * raise ExportValueChanged with the counts. CreateAttachment and CreateNode build every node from
 * the shared xmlDoc, and CreateAttachment updates successCount_fj itself.
 */
using System;
using System.Collections.Generic;
using PatentReport.BLL;
using System.Xml;
using PatentReport.Model;
using System.IO;

namespace PatentReport.XML
{
    public class Software
    {
        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);

        public event ValueChangedEventHandler ValueChanged;

        protected void OnValueChanged(ValueEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Queried once per record in CreateAttachment for that record's attachment rows.
        /// </summary>
        private PatentReport.BLL.Attachments AttachmentsBLL;

        public delegate void ExportValueChangeEventHandler(object sender, ExportEventArgs e);
        public event ExportValueChangeEventHandler ExportValueChanged;

        protected void OnExportValueChanged(ExportEventArgs e)
        {
            if (ExportValueChanged != null)
            {
                ExportValueChanged(this, e);
            }
        }

        /// <summary>
        /// 是否需要下载附件
        /// </summary>
        private bool copyAttachments;
        /// <summary>
        /// 附件导出路径
        /// </summary>
        private string fjpath;
        /// <summary>
        /// 成功数量
        /// </summary>
        private int successCount = 0;
        /// <summary>
        /// 错误数量
        /// </summary>
        private int failCount = 0;
        /// <summary>
        /// 附件成功数量
        /// </summary>
        private int successCount_fj = 0;


        private XmlDocument xmlDoc = null;

        public Software(bool copyAttachments, string fjpath)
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
        /// xmlDoc is cleared before the declaration and root are appended, since XmlDocument
        /// accepts only one of each, so the instance can be called again.
        /// </summary>
        public void execute(IList<PatentReport.Model.Softwares> list, string savePath, int progressNum)
        {

            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
            XmlNode root = CreateNode("ReportedData", "");
            int i = progressNum;
            // Resetting here keeps one instance's counts from carrying over from an earlier
            // execute.
            successCount = 0; failCount = 0; successCount_fj = 0;
            foreach (PatentReport.Model.Softwares item in list)
            {
                try
                {
                    XmlNode Software = this.CreateNode("Software", "");
                    XmlNode pguid = this.CreateNode("pguid", item.PGUID.ToString());
                    // CreateNode already treats null and empty the same way, so each of these
                    // fields ends up as an empty element when the value is missing.
                    XmlNode softname = this.CreateNode("softname", string.IsNullOrEmpty(item.SOFTWARENAME) ? "" : item.SOFTWARENAME);
                    XmlNode registerno = this.CreateNode("registerno", string.IsNullOrEmpty(item.SOFTWARENO) ? "" : item.SOFTWARENO);
                    // The date is written as a four-digit year, then a two-digit month and a
                    // two-digit day, joined by hyphens, with no time part.
                    XmlNode registerdate = this.CreateNode("registerdate", item.REGISTERDATE.ToString("yyyy-MM-dd"));
                    XmlNode copyrightowner = this.CreateNode("copyrightowner", string.IsNullOrEmpty(item.COPYRIGHTOWNER) ? "" : item.COPYRIGHTOWNER);
                    XmlNode prioritytype = this.CreateNode("prioritytype", item.DROITTYPE.ToString());
                    XmlNode registerdepart = this.CreateNode("registerdepart", string.IsNullOrEmpty(item.REGISTERDEPART) ? "" : item.REGISTERDEPART);
                    XmlNode background = this.CreateNode("background", string.IsNullOrEmpty(item.BACKGROUND) ? "" : item.BACKGROUND);
                    XmlNode backgrounddepartment = this.CreateNode("backgrounddepartment", string.IsNullOrEmpty(item.PROJECTDEPARTMENT) ? "" : item.PROJECTDEPARTMENT);
                    XmlNode backgroundname = this.CreateNode("backgroundname", string.IsNullOrEmpty(item.PROJECTNAME) ? "" : item.PROJECTNAME);
                    XmlNode backgroundnumber = this.CreateNode("backgroundnumber", string.IsNullOrEmpty(item.PROJECTNO) ? "" : item.PROJECTNO);
                    XmlNode legalcode = this.CreateNode("legalcode", string.IsNullOrEmpty(item.LEGALCODE) ? "" : item.LEGALCODE);
                    // Runs inside the try, so an exception from the attachment query sends the
                    // whole record to the failure count.
                    XmlNode attachment = this.CreateAttachment(item.PGUID);

                    Software.AppendChild(pguid);
                    Software.AppendChild(softname);
                    Software.AppendChild(registerno);
                    Software.AppendChild(registerdate);
                    Software.AppendChild(copyrightowner);
                    Software.AppendChild(prioritytype);
                    Software.AppendChild(registerdepart);
                    Software.AppendChild(background);
                    Software.AppendChild(backgrounddepartment);
                    Software.AppendChild(backgroundname);
                    Software.AppendChild(backgroundnumber);
                    Software.AppendChild(legalcode);
                    Software.AppendChild(attachment);
                    root.AppendChild(Software);

                    // Reached only once the record's element is attached to root; any exception
                    // above skips this and counts a failure.
                    successCount++;
                }
                catch (Exception)
                {
                    failCount++;
                }
                finally
                {
                    // The progress number starts at progressNum and goes up by one per record,
                    // whether the record succeeded or failed.
                    ValueEventArgs e = new ValueEventArgs();
                    e.Value = i++;
                    OnValueChanged(e);
                }
            }

            // The counts are raised after Save, so listeners get none when writing the file
            // throws.
            ExportEventArgs e1 = new ExportEventArgs();
            e1.exportType = "SOFTWARE";
            e1.successCount = this.successCount;
            e1.successCount_fj = this.successCount_fj;
            e1.failCount = this.failCount;

            // What an earlier execute left in the document is cleared first.
            xmlDoc.RemoveAll();
            xmlDoc.AppendChild(xmldecl);//增加节点
            xmlDoc.AppendChild(root);//增加节点


            xmlDoc.Save(savePath);
            OnExportValueChanged(e1);
        }

        /// <summary>
        /// 创建附件node
        /// </summary>
        /// <param name="pguid"></param>
        /// <returns></returns>
        private XmlNode CreateAttachment(Guid pguid)
        {
            XmlNode attachment = this.CreateNode("attachment", "");
            // The PGUID goes into the query text inside braces in its default hyphenated form.
            IList<PatentReport.Model.Attachments> attachmentList = AttachmentsBLL.SelectIn("select * from Attachments where PGUID={" + pguid + "}");
            // With no rows returned the record keeps an empty attachment element and
            // successCount_fj does not change.
            if (attachmentList == null)
            {
                return attachment;
            }
            // Counts records, not files: a record with three attachments adds one, and so does a
            // record with an empty but non-null list.
            this.successCount_fj++;
            foreach (PatentReport.Model.Attachments item in attachmentList)
            {
                try
                {
                    // The item element is attached before the file copy, so it stays in the XML
                    // even when the copy below fails.
                    XmlNode itemNode = this.CreateNode("item", "");
                    XmlNode type = this.CreateNode("type", item.ATTACHMENTTYPE);
                    XmlNode path = this.CreateNode("path", item.FILEPATH);
                    itemNode.AppendChild(type);
                    itemNode.AppendChild(path);
                    attachment.AppendChild(itemNode);

                    // Source and target are joined by plain string concatenation, so FILEPATH must
                    // supply its own leading separator if the base paths lack one. An exception
                    // from one file is swallowed, so the other attachments go on and the record
                    // still counts as a success.
                    if (copyAttachments)
                    {
                        string filePath = path.InnerText.Trim();
                        string sourcePath = AppDomain.CurrentDomain.BaseDirectory + filePath;
                        if (!Directory.Exists(Path.GetDirectoryName(fjpath + filePath)))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(fjpath + filePath));
                        }
                        // An existing file at the target path is overwritten.
                        File.Copy(sourcePath, fjpath + filePath, true);
                    }
                }
                catch (Exception)
                {
                }
            }
            return attachment;
        }

        private XmlNode CreateNode(string NodeName, string nodeValue)
        {
            XmlNode node = xmlDoc.CreateElement(NodeName);
            if (!string.IsNullOrEmpty(nodeValue))
            {
                node.InnerText = nodeValue;
            }
            return node;
        }
    }
}
