/*
 * Turns a list of imported-patent records into one XML file and, when asked, copies each patent's
 * attachment files into a second folder. execute walks the list and builds one IntroPatent element
 * per record through CreateNode. It calls CreateAttachment to look up that record's attachments
 * and append them. Both helpers create nodes from the shared xmlDoc, so every node belongs to the
 * one document that is saved. A progress event follows each record, whether it passed or failed,
 * and the summary event is raised only after the file has been saved.
 */
using PatentReport.BLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;

namespace PatentReport.XML
{
    /// <summary>
    /// Builds one XML report of imported patents under a ReportedData root. The success and failure
    /// counters are instance fields, set back to 0 at the start of each execute, so the counts
    /// cover the records of that call.
    /// </summary>
    public class IntroPatent
    {
        /// <summary>
        /// Data-access object for attachment rows, created once in the constructor and reused for
        /// every record's lookup.
        /// </summary>
        private PatentReport.BLL.Attachments AttachmentsBLL;

        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);
        /// <summary>
        /// Raised once per record with a running counter; execute decides where the counter starts.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;
        protected void OnValueChanged(ValueEventArgs e)
        {
            // With no subscribers the event is null, so raising it is skipped.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        public delegate void ExportValueChangeEventHandler(object sender, ExportEventArgs e);
        /// <summary>
        /// Raised once at the end of execute with that call's success, attachment and failure
        /// counts.
        /// </summary>
        public event ExportValueChangeEventHandler ExportValueChanged;
        protected void OnExportValueChanged(ExportEventArgs e)
        {
            if (ExportValueChanged != null)
            {
                ExportValueChanged(this, e);
            }
        }
        private bool copyAttachments;
        private string fjpath;
        private int successCount = 0;
        private int failCount = 0;
        /// <summary>
        /// Counts records whose attachment query returned a list, not attachment files; see
        /// CreateAttachment.
        /// </summary>
        private int successCount_fj = 0;
        /// <summary>
        /// When copyAttachments is true, each attachment file is also copied under fjpath. fjpath is joined to
        /// the stored path by plain string concatenation, so it must carry whatever separator the
        /// stored paths lack.
        /// </summary>
        public IntroPatent(bool copyAttachments,string fjpath)
        {
            this.copyAttachments = copyAttachments;
            this.fjpath = fjpath;
            // Both fields are still null when this body runs, so each instance always gets its own
            // data-access object and its own document.
            if (AttachmentsBLL == null)
            {
                AttachmentsBLL = new PatentReport.BLL.Attachments();
            }
            if(xmlDoc==null)
            {
                xmlDoc = new XmlDocument();
            }
        }
        /// <summary>
        /// Shared by every node factory in the class. A node can only be appended within the
        /// document that created it, which is why the declaration, the root and all elements come
        /// from this one instance.
        /// </summary>
        private XmlDocument xmlDoc = null;

        /// <summary>
        /// progressNum is the value of the first progress event. For example, progressNum 5 with
        /// three records raises 5, 6 and 7, so a caller can carry one counter across several
        /// exports. The file at savePath is overwritten.
        /// </summary>
        public void execute(IList<PatentReport.Model.IntroPatents> list, string savePath, int progressNum)
        {
            XmlDeclaration xmldecl;
            // Created now but added only after RemoveAll clears the document at the end, where it
            // is appended as the first node.
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
            XmlNode root = CreateNode("ReportedData", "");
            int num = progressNum;
            successCount = 0; failCount = 0; successCount_fj = 0;
            foreach (var model in list)
            {
                // A record that throws counts as failed and is left out of the output, because its
                // element is appended to root only at the end of the try.
                try
                {
                    //创建类型为元素的节点
                    XmlNode node = CreateNode("IntroPatent", "");
                    XmlNode pguid = CreateNode("pguid", model.PGUID.ToString());
                    XmlNode patentName = CreateNode("patentname", string.IsNullOrEmpty(model.PATENTNAME) ? "" : model.PATENTNAME);
                    XmlNode patentno = CreateNode("patentno", string.IsNullOrEmpty(model.PATENTNO) ? "" : model.PATENTNO);
                    XmlNode patentType = CreateNode("patenttype", model.PATENTTYPE.ToString());
                    XmlNode introType = CreateNode("introtype", model.INTRODUCETYPE.ToString());
                    XmlNode introCountry = CreateNode("introcountry", string.IsNullOrEmpty(model.STATENAME) ? "" : model.STATENAME);
                    // Dates are written in year-month-day form with no time part.
                    XmlNode introDate = CreateNode("introdate", model.INTRODUCEDATE.ToString("yyyy-MM-dd"));
                    XmlNode introFee = CreateNode("introfee", model.INTRODUCECOST.ToString());
                    XmlNode introCaption = CreateNode("introcaption", string.IsNullOrEmpty(model.INTRODUCEREASON) ? "" : model.INTRODUCEREASON);
                    XmlNode applyType = CreateNode("applytype", model.APPLYTYPE.ToString());
                    XmlNode applyDate = CreateNode("applydate", model.APPLYDATE.ToString("yyyy-MM-dd"));
                    XmlNode accreditDate = CreateNode("accreditdate", model.ACCREDITDATE.ToString("yyyy-MM-dd"));
                    XmlNode endDate = CreateNode("enddate", model.ENDDATE.ToString("yyyy-MM-dd"));
                    XmlNode applicant = CreateNode("applicant", string.IsNullOrEmpty(model.APPLICANT) ? "" : model.APPLICANT);
                    XmlNode lawStatus = CreateNode("lawstatus", model.LAWSTATUS.ToString());
                    XmlNode legalcode = CreateNode("legalcode", string.IsNullOrEmpty(model.LEGALCODE) ? "" : model.LEGALCODE);
                    // The attachment lookup, and any file copying, happens here before the
                    // record's children are appended. If the lookup itself throws, the record
                    // counts as failed.
                    XmlNode attachmentNode = CreateAttachment(model.PGUID);

                    // The append order fixes the child order in the saved file.
                    node.AppendChild(pguid);
                    node.AppendChild(patentName);
                    node.AppendChild(patentno);
                    node.AppendChild(patentType);
                    node.AppendChild(introType);
                    node.AppendChild(introCountry);
                    node.AppendChild(introDate);
                    node.AppendChild(introFee);
                    node.AppendChild(introCaption);
                    node.AppendChild(applyType);
                    node.AppendChild(applyDate);
                    node.AppendChild(accreditDate);
                    node.AppendChild(endDate);
                    node.AppendChild(applicant);
                    node.AppendChild(lawStatus);
                    node.AppendChild(legalcode);
                    node.AppendChild(attachmentNode);

                    root.AppendChild(node);
                    successCount++;
                }
                catch (Exception)
                {
                    failCount++;
                }
                finally
                {
                    // Runs for every record, success or failure, so listeners see exactly one
                    // event per list entry.
                    ValueEventArgs progress = new ValueEventArgs();
                    progress.Value = num++;
                    OnValueChanged(progress);
                }
            }
            ExportEventArgs e = new ExportEventArgs();
            e.exportType = "INTROPATENT";
            e.successCount = successCount;
            e.successCount_fj = successCount_fj;
            e.failCount = failCount;
            //写入xml文件
            // What an earlier execute left in the document is cleared first.
            xmlDoc.RemoveAll();
            // The declaration is appended before the root because it must be the document's first
            // node.
            xmlDoc.AppendChild(xmldecl);
            xmlDoc.AppendChild(root);
            xmlDoc.Save(savePath);
            // Listeners receive the counts only after the file is written; if Save throws, this
            // event is not raised.
            OnExportValueChanged(e);

        }
        /// <summary>
        /// //附件合成
        /// </summary>
        /// <param name="pguid"></param>
        /// <returns></returns>
        private XmlNode CreateAttachment(Guid pguid)
        {
            //创建类型为元素的节点
            XmlNode node = CreateNode("attachment", "");
            // Guid's default ToString gives the hyphenated 32-digit form, so the condition
            // compares PGUID with that GUID inside braces.
            var list = AttachmentsBLL.SelectIn("select * from Attachments where PGUID={" + pguid + "}");
            // With no list, the record still gets an empty attachment element and successCount_fj
            // is not advanced.
            if (list == null)
                return node;
            // Advanced once per patent, before the items are read, so a patent whose list comes
            // back empty still counts.
            successCount_fj++;
            foreach (var model in list)
            {
                // Each item fails on its own: an exception is swallowed and the loop moves on, so
                // one missing file neither fails the record nor stops the export.
                try
                {
                    XmlNode item = CreateNode("item", "");
                    XmlNode type = CreateNode("type", model.ATTACHMENTTYPE);
                    XmlNode path = CreateNode("path", model.FILEPATH);
                    item.AppendChild(type);
                    item.AppendChild(path);
                    //需要息复制附件
                    node.AppendChild(item);
                    // The item is already in the XML at this point, so a failed copy still leaves
                    // its entry in the report.
                    if (copyAttachments)
                    {
                        // The trimmed stored path is appended to the application base directory
                        // for the source and to fjpath for the destination. For example, a stored
                        // path files\a.pdf with fjpath D:\out\ gives the destination
                        // D:\out\files\a.pdf.
                        string currentPath = path.InnerText.Trim();
                        //拷贝到的原始文件名
                        string sourcePath = AppDomain.CurrentDomain.BaseDirectory + currentPath;

                        //先判断文件夹是否存在，在判断文件是否存在，其次在拷贝到指定文件夹中
                        if (!Directory.Exists(Path.GetDirectoryName(fjpath + currentPath)))
                        {
                            // Creates any missing folders on the destination path, since File.Copy
                            // does not create them.
                            Directory.CreateDirectory(Path.GetDirectoryName(fjpath + currentPath));
                        }
                        // The true argument overwrites a file already at the destination, so
                        // repeated exports replace earlier copies.
                        File.Copy(sourcePath, fjpath + currentPath, true);
                    }
                }
                catch (Exception)
                {
                }
            }
            return node;
        }
        /// <summary>
        /// 创建节点
        /// </summary>
        /// <param name="NodeName"></param>
        /// <param name="nodeValue"></param>
        /// <returns></returns>
        private XmlNode CreateNode(string NodeName, string nodeValue)
        {
            //创建类型为元素的节点
            XmlNode node = xmlDoc.CreateElement(NodeName);
            // A null or empty value leaves the element without text, so it is saved as an empty
            // element instead of failing.
            if (!string.IsNullOrEmpty(nodeValue))
            {
                node.InnerText = nodeValue;
            }
            return node;
        }
    }
}
