/*
 * Turns a list of quarterly report records into one XML file whose root is ReportedData and which
 * holds one Report element per record. execute builds every element through CreateNode from the
 * single xmlDoc the instance owns. Each child except legalcode, ryear and rquarter packs several
 * record values into one pipe-separated text. ValueChanged is raised once per record with a
 * running progress number. The finished document is written to savePath.
 */
using System;
using System.Collections.Generic;
using PatentReport.BLL;
using System.Xml;
using PatentReport.Model;

namespace PatentReport.XML
{
    public class Reports
    {
        private PatentReport.BLL.Reports ReportsBLL;

        /// <summary>
        /// Handlers get the running progress number built by execute, one call per record,
        /// synchronously before the next record is built.
        /// </summary>
        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);

        public event ValueChangedEventHandler ValueChanged;

        public delegate void ExportValueChangeEventHandler(object sender, ExportEventArgs e);
        public event ExportValueChangeEventHandler ExportValueChanged;

        protected void OnExportValueChanged(ExportEventArgs e)
        {
            if (ExportValueChanged != null)
            {
                ExportValueChanged(this, e);
            }
        }

        protected void OnValueChanged(ValueEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }

        /// <summary>
        /// Every element is created from this one document, because XmlDocument refuses to append a
        /// node owned by a different document.
        /// </summary>
        XmlDocument xmlDoc = null;
        /// <summary>
        /// 是否需要下载附件
        /// </summary>
        private bool copyAttachments;
        /// <summary>
        /// 附件导出路径
        /// </summary>
        private string fjpath;

        public Reports(bool copyAttachments, string fjpath)
        {
            this.copyAttachments = copyAttachments;
            this.fjpath = fjpath;
            // A new instance's fields are still null here, so both checks pass and each Reports
            // gets its own BLL object and document.
            if (ReportsBLL == null)
            {
                ReportsBLL = new PatentReport.BLL.Reports();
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
        public void execute(IList<PatentReport.Model.Reports> list, string savePath, int progressNum)
        {
            // Nodes created here but not yet attached survive the RemoveAll further down and are
            // appended after it.
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
            XmlNode root = CreateNode("ReportedData", "");
            // The first record reports progressNum and each later one reports one more; with
            // progressNum 10 and three records, handlers see 10, 11 and 12.
            int i = progressNum;
            foreach (PatentReport.Model.Reports item in list)
            {
                try
                {
                    XmlNode Report = this.CreateNode("Report", "");
                    XmlNode legalcode = this.CreateNode("legalcode", item.legalcode);
                    XmlNode ryear = this.CreateNode("ryear", item.ryear);
                    XmlNode rquarter = this.CreateNode("rquarter", item.rquarter);
                    // String concatenation turns a null value into an empty segment, so the
                    // seven-slot layout stays fixed; a record with only the first and last values
                    // set gives "1||||||2".
                    XmlNode apply = this.CreateNode("apply", item.a_1_1 + "|" + item.a_2_1 + "|" + item.a_3_1 + "|" + item.a_4_1 + "|" + item.a_5_1 + "|" + item.a_2_xx_1 + "|" + item.a_2_wg_1);
                    XmlNode lapply = this.CreateNode("lapply", item.a_1_2 + "|" + item.a_2_2 + "|" + item.a_3_2 + "|" + item.a_4_2 + "|" + item.a_5_2 + "|" + item.a_2_xx_2 + "|" + item.a_2_wg_2);
                    XmlNode accredit = this.CreateNode("accredit", item.b_1_1 + "|" + item.b_2_1 + "|" + item.b_3_1 + "|" + item.b_4_1 + "|" + item.b_2_xx_1 + "|" + item.b_2_wg_1);
                    XmlNode laccredit = this.CreateNode("laccredit", item.b_1_2 + "|" + item.b_2_2 + "|" + item.b_3_2 + "|" + item.b_4_2 + "|" + item.b_2_xx_2 + "|" + item.b_2_wg_2);
                    XmlNode valid = this.CreateNode("valid", item.c_1_1 + "|" + item.c_2_1 + "|" + item.c_3_1 + "|" + item.c_4_1 + "|" + item.c_2_xx_1 + "|" + item.c_2_wg_1);
                    XmlNode lvalid = this.CreateNode("lvalid", item.c_1_2 + "|" + item.c_2_2 + "|" + item.c_3_2 + "|" + item.c_4_2 + "|" + item.c_2_xx_2 + "|" + item.c_2_wg_2);
                    XmlNode trans = this.CreateNode("trans", item.d_1_1 + "|" + item.d_2_1 + "|" + item.d_3_1 + "|" + item.d_4_1);
                    XmlNode ltrans = this.CreateNode("ltrans", item.d_1_2 + "|" + item.d_2_2 + "|" + item.d_3_2 + "|" + item.d_4_2);
                    XmlNode transfee = this.CreateNode("transfee", item.e_1_1 + "|" + item.e_2_1);
                    XmlNode ltransfee = this.CreateNode("ltransfee", item.e_1_2 + "|" + item.e_2_2);
                    XmlNode applyfee = this.CreateNode("applyfee", item.f_1_1 + "|" + item.f_2_1 + "|" + item.f_3_1);
                    XmlNode aplyfeewh = this.CreateNode("aplyfeewh", item.f_1_2 + "|" + item.f_2_2 + "|" + item.f_3_2);

                    Report.AppendChild(legalcode);
                    Report.AppendChild(ryear);
                    Report.AppendChild(rquarter);
                    Report.AppendChild(apply);
                    Report.AppendChild(lapply);
                    Report.AppendChild(accredit);
                    Report.AppendChild(laccredit);
                    Report.AppendChild(valid);
                    Report.AppendChild(lvalid);
                    Report.AppendChild(trans);
                    Report.AppendChild(ltrans);
                    Report.AppendChild(transfee);
                    Report.AppendChild(ltransfee);
                    Report.AppendChild(applyfee);
                    Report.AppendChild(aplyfeewh);
                    root.AppendChild(Report);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs even when building the record threw, so the record is missing from the
                    // XML but the progress number still moves on.
                    ValueEventArgs e = new ValueEventArgs();
                    e.Value = i++;
                    OnValueChanged(e);
                }
            }

            // What an earlier execute left in the document is cleared first.
            xmlDoc.RemoveAll();
            xmlDoc.AppendChild(xmldecl);//增加节点
            xmlDoc.AppendChild(root);//增加节点


            // Overwrites any existing file at savePath; the utf-8 declaration sets the encoding
            // used to write it.
            xmlDoc.Save(savePath);
        }

        private XmlNode CreateNode(string NodeName, string nodeValue)
        {
            XmlNode node = xmlDoc.CreateElement(NodeName);
            // Null and empty values both leave the element without text, so it is saved as an
            // empty element.
            if (!string.IsNullOrEmpty(nodeValue))
            {
                node.InnerText = nodeValue;
            }
            return node;
        }
    }
}
