/*
 * Serves as a borderless progress window for two jobs: importing an unzipped data package of XML
 * files into the database, and exporting chosen record lists to XML files in a temporary folder
 * that is then zipped. ImportData checks which fixed-name files exist under XmlData and calls
 * GetPatents, GetSofts, GetIntroPatents, GetTrademarks and GetReport in that order. Each importer
 * parses its file node by node, deletes any stored row with the same number and legal code, and
 * inserts the new row; the record importers also add attachment rows and copy the record's
 * FileData folder next to the executable. Each importer returns how many nodes it tried, while
 * success counts go into instance fields that ImportData reads back for its summary. ExportData
 * builds the XmlData and FileData folders, hands each non-null list to an XML writer whose
 * ValueChanged events move the bar through s_ValueChanged, and zips the temp root.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PatentReport.Utility;
using PatentReport.BLL;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Xml;
using System.IO;
using PatentReport.XML;
using PatentReport.Model;

namespace PatentReport.Main
{
    public partial class frmProcess : Form
    {
        private List<PatentsExportList> exportList;

        /// <summary>
        /// Folder paths built by ExportData from the per-export folder under
        /// Program.EXPORT_TEMP_PATH. Both end in a backslash, so file names are appended directly.
        /// </summary>
        string xmlsPath = "";
        string filesPath = "";

        public string legalcode { get; set; }

        /// <summary>
        /// Success counters, one per record type, raised only when the insert for a record reports
        /// success. ImportData prints each next to the attempted total returned by the matching Get
        /// method. Nothing in this form sets them back to zero, so they only grow over the life of
        /// the form instance.
        /// </summary>
        int patentcount = 0;
        int softcount = 0;
        int intropatentcount = 0;
        int trademarkcount = 0;
        int reportcount = 0;

        public frmProcess()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 导入patentdata.xml专利数据
        /// </summary>
        /// <param name="patentxml"></param>
        /// <param name="unzippath"></param>
        public int GetPatents(string patentxml, string unzippath)
        {
            // total counts every Patent node tried, whether it was stored or skipped by an
            // exception, and it is the value returned. patentcount counts only successful inserts.
            // With three nodes where the second holds a bad date, the method returns 3 and
            // patentcount grows by 2.
            int total = 0;

            BLLFactory bll = new BLLFactory();

            // Load throws on a malformed file before the connection below is opened, and that
            // exception goes straight to the caller because it is outside the per-node try.
            XmlDocument xml = new XmlDocument();
            xml.Load(patentxml);
            // One exceldata object with one open connection serves the whole loop, including every
            // child-row insert for patents. This differs from the other importers, which go
            // through BLLFactory. Per-node exceptions are caught inside the loop, so they do not
            // skip the close after it.
            exceldata data = new exceldata();
            data.ConnOpen();
            // The path is relative to the document, so the root element must be ReportedData for
            // any Patent node to be found.
            XmlNodeList nodelistPatent = xml.SelectNodes("ReportedData/Patent");
            if (nodelistPatent.Count > 0)
            {
                // Maximum equals the node count, so the finally block below fills the bar exactly
                // on the last node. This is the only importer that moves the bar.
                progressBar1.Maximum = nodelistPatent.Count;
                foreach (XmlNode node in nodelistPatent)
                {
                    try
                    {
                        // SelectSingleNode returns null for a missing element, so reading
                        // InnerText throws NullReferenceException and the outer catch skips the
                        // whole patent. Every element read here is therefore required, except
                        // summary.
                        PatentReport.Model.Patents patent = new PatentReport.Model.Patents();
                        patent.PGUID = new Guid(node.SelectSingleNode("pguid").InnerText);
                        patent.PLEVEL = Convert.ToInt32(node.SelectSingleNode("level").InnerText);
                        patent.PATENTNAME = node.SelectSingleNode("patentname").InnerText;
                        patent.APPLYTYPE = node.SelectSingleNode("applytype").InnerText;
                        patent.PATENTTYPE = node.SelectSingleNode("patenttype").InnerText;
                        patent.PATENTNO = node.SelectSingleNode("patentno").InnerText;
                        patent.STATENAME = node.SelectSingleNode("statename").InnerText;
                        // Convert.ToDateTime and Convert.ToInt32 parse with the current culture.
                        // An empty or unparsable value throws FormatException, and the patent is
                        // skipped but still counted in total.
                        patent.APPLYDATE = Convert.ToDateTime(node.SelectSingleNode("applydate").InnerText);
                        patent.ACCREDITDATE = Convert.ToDateTime(node.SelectSingleNode("accreditdate").InnerText);
                        patent.ENDDATE = Convert.ToDateTime(node.SelectSingleNode("enddate").InnerText);
                        patent.APPLICANT = node.SelectSingleNode("applicant").InnerText;
                        patent.INVENTOR = node.SelectSingleNode("originator").InnerText;
                        patent.PROJECTBACKGROUND = node.SelectSingleNode("background").InnerText;
                        patent.PROJECTDEPARTMENT = node.SelectSingleNode("backgrounddepartment").InnerText;
                        patent.PROJECTNAME = node.SelectSingleNode("backgroundname").InnerText;
                        patent.PROJECTNO = node.SelectSingleNode("backgroundnumber").InnerText;
                        patent.APPTECHNOLOGY = node.SelectSingleNode("science").InnerText;
                        patent.APPPRODUCT = node.SelectSingleNode("product").InnerText;
                        patent.PRODUCTNAME = node.SelectSingleNode("model").InnerText;
                        patent.APPCHILDCLASSNAME = node.SelectSingleNode("subsystem").InnerText;
                        patent.COMPONENT = node.SelectSingleNode("material").InnerText;
                        patent.LEGALSTATUS = Convert.ToInt32(node.SelectSingleNode("legalstatus").InnerText);
                        patent.LEGALDATE = Convert.ToDateTime(node.SelectSingleNode("legaldate").InnerText);
                        patent.MAINSORTNO = node.SelectSingleNode("mainclassifycode").InnerText;
                        patent.SUBSORTNO = node.SelectSingleNode("childclassifycode").InnerText;
                        patent.COAPPLICANT = node.SelectSingleNode("coapplicant").InnerText;
                        patent.PRIORITY = node.SelectSingleNode("priority").InnerText;
                        patent.AGENCY = node.SelectSingleNode("agency").InnerText;
                        patent.BULLETINNO = node.SelectSingleNode("publicdata").InnerText;
                        patent.CAPTION = node.SelectSingleNode("caption").InnerText;
                        patent.LEGALCODE = node.SelectSingleNode("legalcode").InnerText;
                        // summary is optional. A missing element throws inside this inner try and
                        // leaves oldSummary as an empty string, while the rest of the patent is
                        // still imported.
                        try
                        {
                            patent.oldSummary = node.SelectSingleNode("summary").InnerText;
                        }
                        catch (Exception)
                        {
                            patent.oldSummary = "";
                        }
                        // These two values are set on every imported patent, whatever the XML
                        // holds.
                        patent.CHECKSTATE = 1;
                        patent.CUSTOMIZEDDATA = "";

                        //判断是否需要删除该专利
                        if (data.existpatent(patent.PATENTNO, patent.LEGALCODE))
                        {
                            // The earlier copy is removed by patent number together with legal
                            // code, so re-importing a package replaces the patent instead of
                            // duplicating it. A row with the same number but a different legal
                            // code is kept.
                            data.DeleteExistPatent(patent.PATENTNO, patent.LEGALCODE);
                        }
                        // Here a result of zero or more counts as success, unlike the other
                        // importers, which require more than zero. patentcount is raised before
                        // any child row is written, so an exception in a child row still counts
                        // the patent. That exception also abandons the remaining child lists,
                        // which jumps to the outer catch.
                        if (data.PatentInsert(patent) >= 0)
                        {
                            patentcount++;
                            // Each attachment row is linked to the patent only through its PGUID,
                            // and USERID is fixed at 0.
                            XmlNodeList nodelistAttach = node.SelectNodes("attachment/item");
                            if (nodelistAttach.Count > 0)
                            {
                                foreach (XmlNode item in nodelistAttach)
                                {
                                    PatentReport.Model.Attachments attach = new PatentReport.Model.Attachments();
                                    attach.USERID = 0;
                                    attach.PGUID = patent.PGUID;
                                    attach.FILEPATH = item.SelectSingleNode("path").InnerText;
                                    attach.ATTACHMENTTYPE = item.SelectSingleNode("type").InnerText;
                                    data.AttachmentInsert(attach);
                                }
                                try
                                {
                                    // Folder names use the GUID in its default hyphenated text
                                    // form. For example, unzippath\FileData\Patents\<guid> is
                                    // copied to <startup folder>\Patents\<guid>. Copy errors are
                                    // swallowed, so a missing folder leaves the inserted rows in
                                    // place. The copy runs only when the patent has at least one
                                    // attachment item.
                                    string from = unzippath + "\\FileData\\Patents\\" + patent.PGUID;
                                    string to = Application.StartupPath + "\\Patents\\" + patent.PGUID;
                                    pub.CopyDir(from, to);
                                }
                                catch (Exception) { }

                            }

                            // Legal-status history rows are linked by PGUID. lawstatus must parse
                            // as an integer and changedate as a date, or the remaining child lists
                            // of this patent are skipped.
                            XmlNodeList nodelistLaw = node.SelectNodes("lawstatusdata/item");
                            if (nodelistLaw.Count > 0)
                            {
                                foreach (XmlNode item in nodelistLaw)
                                {
                                    PatentReport.Model.Laws law = new PatentReport.Model.Laws();
                                    law.LAWSTATUS = Convert.ToInt32(item.SelectSingleNode("lawstatus").InnerText);
                                    law.CHANGEDATE = Convert.ToDateTime(item.SelectSingleNode("changedate").InnerText);
                                    law.DESCRIPTION = item.SelectSingleNode("caption").InnerText;
                                    law.PGUID = patent.PGUID;
                                    law.USERID = 0;
                                    data.LawInsert(law);
                                }
                            }
                            // In PCT items the application date is stored as raw text while
                            // accreditdate is parsed as a date. Only accreditdate has to be a
                            // valid date here; all elements still have to exist.
                            XmlNodeList nodelistPCTLaw = node.SelectNodes("pctlawstatus/item");
                            if (nodelistPCTLaw.Count > 0)
                            {
                                foreach (XmlNode item in nodelistPCTLaw)
                                {
                                    PatentReport.Model.PCTLAW law = new PatentReport.Model.PCTLAW();
                                    law.AGENCYNAME = item.SelectSingleNode("organization").InnerText;
                                    law.APPLICATIONNUMBER = item.SelectSingleNode("applyno").InnerText;
                                    law.APPLICATIONDATE = item.SelectSingleNode("applydate").InnerText;
                                    law.STATENAME = item.SelectSingleNode("pctcountry").InnerText;
                                    law.APPLYNO = item.SelectSingleNode("pctapplyno").InnerText;
                                    law.LAWSTATUS = item.SelectSingleNode("lawstatus").InnerText;
                                    law.ACCREDITNO = item.SelectSingleNode("accreditno").InnerText;
                                    law.ACCREDITDATE = Convert.ToDateTime(item.SelectSingleNode("accreditdate").InnerText);
                                    data.PCTLawInsert(law);
                                }
                            }
                            // licencesfee and transferfee are parsed as doubles in the current
                            // culture, so a decimal separator that does not match the machine's
                            // culture throws FormatException.
                            XmlNodeList nodelistImp = node.SelectNodes("implementdata/item");
                            if (nodelistImp.Count > 0)
                            {
                                foreach (XmlNode item in nodelistImp)
                                {
                                    PatentReport.Model.Implements implement = new PatentReport.Model.Implements();
                                    implement.PGUID = patent.PGUID;
                                    implement.EFFECTIVEDATE = Convert.ToDateTime(item.SelectSingleNode("implementdate").InnerText);
                                    implement.IMPLEMENTTYPE = Convert.ToInt32(item.SelectSingleNode("implementtype").InnerText);
                                    implement.UNIMPLEMENTEDREASON = item.SelectSingleNode("unimplementedreason").InnerText;
                                    implement.PRODUCTIONVALUE = item.SelectSingleNode("implementsituation").InnerText;
                                    implement.LICENSEE = item.SelectSingleNode("licences").InnerText;
                                    implement.LICENSEFEE = Convert.ToDouble(item.SelectSingleNode("licencesfee").InnerText);
                                    implement.LICENSEETYPE = item.SelectSingleNode("licencestype").InnerText;
                                    implement.TRANSFEREE = item.SelectSingleNode("transfer").InnerText;
                                    implement.TRANSFERFEE = Convert.ToDouble(item.SelectSingleNode("transferfee").InnerText);
                                    implement.TRANSFERTYPE = item.SelectSingleNode("transfertype").InnerText;
                                    implement.REMARKS = item.SelectSingleNode("remark").InnerText;
                                    data.ImplementInsert(implement);
                                }
                            }
                            XmlNodeList nodelistDecrypts = node.SelectNodes("decrypt/item");
                            if (nodelistDecrypts.Count > 0)
                            {
                                foreach (XmlNode item in nodelistDecrypts)
                                {
                                    PatentReport.Model.Decrypts decrypt = new PatentReport.Model.Decrypts();
                                    decrypt.PGUID = patent.PGUID;
                                    decrypt.OPERATE = item.SelectSingleNode("changetype").InnerText;
                                    
                                    // level is parsed with Convert.ToInt16, so any value outside
                                    // -32768 to 32767 throws OverflowException. That abandons the
                                    // rest of the decrypt items for this patent.
                                    decrypt.CURRENTLEVEL = Convert.ToInt16(item.SelectSingleNode("level").InnerText);
                                    decrypt.CHANGEDATE = Convert.ToDateTime(item.SelectSingleNode("date").InnerText);
                                    decrypt.DESCRIPTION = item.SelectSingleNode("caption").InnerText;
                                    decrypt.FILENO = item.SelectSingleNode("number").InnerText;    
                                    decrypt.UNITNAME = item.SelectSingleNode("unitname").InnerText;
                                    decrypt.UNITCODE = item.SelectSingleNode("unitcode").InnerText;

                                    data.DecryptInsert(decrypt);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The finally block runs for failed nodes too, so the bar and total
                        // advance once per node. With 10 nodes, Value reaches the Maximum of 10 on
                        // the last one.
                        total++;
                        this.progressBar1.Value = total;
                    }

                }
            }
            // Reached after the loop whether or not individual nodes failed, because those
            // exceptions never leave the loop body.
            data.ConnClose();
            return total;
        }
        /// <summary>
        /// 导入softdata.xml软件数据
        /// </summary>
        /// <param name="softxml"></param>
        /// <param name="unzippath"></param>
        public int GetSofts(string softxml, string unzippath)
        {
            // Follows the same node-by-node pattern as GetPatents, but goes through BLLFactory's
            // SoftwaresBll, counts success only when Add returns more than 0, and leaves the
            // progress bar alone. The returned total includes nodes that failed.
            int total = 0;

            BLLFactory bll = new BLLFactory();
            XmlDocument xml = new XmlDocument();
            xml.Load(softxml);
            XmlNodeList nodelistSoft = xml.SelectNodes("ReportedData/Software");
            if (nodelistSoft.Count > 0)
            {
                foreach (XmlNode node in nodelistSoft)
                {
                    try
                    {
                        PatentReport.Model.Softwares soft = new PatentReport.Model.Softwares();
                        soft.PGUID = new Guid(node.SelectSingleNode("pguid").InnerText);
                        soft.SOFTWARENAME = node.SelectSingleNode("softname").InnerText;
                        soft.SOFTWARENO = node.SelectSingleNode("registerno").InnerText;
                        soft.REGISTERDATE = Convert.ToDateTime(node.SelectSingleNode("registerdate").InnerText);
                        soft.COPYRIGHTOWNER = node.SelectSingleNode("copyrightowner").InnerText;
                        soft.DROITTYPE = Convert.ToInt32(node.SelectSingleNode("prioritytype").InnerText);
                        soft.REGISTERDEPART = node.SelectSingleNode("registerdepart").InnerText;
                        soft.BACKGROUND = node.SelectSingleNode("background").InnerText;
                        soft.PROJECTDEPARTMENT = node.SelectSingleNode("backgrounddepartment").InnerText;
                        soft.PROJECTNAME = node.SelectSingleNode("backgroundname").InnerText;
                        soft.PROJECTNO = node.SelectSingleNode("backgroundnumber").InnerText;
                        soft.LEGALCODE = node.SelectSingleNode("legalcode").InnerText;
                        soft.CHECKSTATE = 1;

                        // Existing rows are looked up by register number alone and deleted by
                        // register number plus legal code. The delete runs whenever SelectIn
                        // returns a non-null list. Every value goes through SqlEscape because it
                        // is pasted into the SQL text.
                        IList<PatentReport.Model.Softwares> softlist = bll.SoftwaresBll.SelectIn("select * from softwares where softwareno='" + SqlEscape(soft.SOFTWARENO) + "'");
                        if (softlist != null) { bll.SoftwaresBll.Delete("delete * from softwares where  softwareno='" + SqlEscape(soft.SOFTWARENO) + "' and legalcode='" + SqlEscape(soft.LEGALCODE) + "'"); }
                        if (bll.SoftwaresBll.Add(soft) > 0)
                        {
                            softcount++;
                            // Attachment rows are added, and the Softwares folder is copied, only
                            // when the software node has at least one attachment item. Copy errors
                            // are ignored.
                            XmlNodeList nodelist = node.SelectNodes("attachment/item");
                            if (nodelist.Count > 0)
                            {
                                foreach (XmlNode item in nodelist)
                                {
                                    PatentReport.Model.Attachments attach = new PatentReport.Model.Attachments();
                                    attach.USERID = 0;
                                    attach.PGUID = soft.PGUID;
                                    attach.FILEPATH = item.SelectSingleNode("path").InnerText;
                                    attach.ATTACHMENTTYPE = item.SelectSingleNode("type").InnerText;
                                    bll.AttachmentsBll.Add(attach);
                                }
                                try
                                {
                                    string from = unzippath + "\\FileData\\Softwares\\" + soft.PGUID;
                                    string to = Application.StartupPath + "\\Softwares\\" + soft.PGUID;
                                    pub.CopyDir(from, to);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Counted in finally, so a software node that threw is still included in
                        // the returned total.
                        total++;
                    }

                }
            }
            return total;
        }
        /// <summary>
        /// 导入reportdata.xml年度数据
        /// </summary>
        /// <param name="reportxml"></param>
        public int GetReport(string reportxml, string unzippath)
        {
            // Imports one Reports row per Report node, with no child rows or files. The returned
            // total counts every node tried, and reportcount counts successful adds only.
            int total = 0;

            BLLFactory bll = new BLLFactory();
            XmlDocument xml = new XmlDocument();
            xml.Load(reportxml);
            XmlNodeList nodelist = xml.SelectNodes("ReportedData/Report");
            if (nodelist.Count > 0)
            {
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        // This local variable hides the form's legalcode property for the rest of
                        // the block; the value always comes from the node.
                        string legalcode = node.SelectSingleNode("legalcode").InnerText;
                        string ryear = node.SelectSingleNode("ryear").InnerText;
                        string rquarter = node.SelectSingleNode("rquarter").InnerText;
                        // Each field holds pipe-separated numbers read by position. apply and
                        // lapply need at least 7 parts; accredit, laccredit, valid and lvalid need
                        // 6; trans and ltrans need 4; transfee and ltransfee need 2; applyfee and
                        // aplyfeewh need 3. Fewer parts throw IndexOutOfRangeException and the
                        // report is skipped, while extra parts are ignored.
                        string[] counts1 = node.SelectSingleNode("apply").InnerText.Split('|');
                        string[] counts2 = node.SelectSingleNode("lapply").InnerText.Split('|');
                        string[] counts3 = node.SelectSingleNode("accredit").InnerText.Split('|');
                        string[] counts4 = node.SelectSingleNode("laccredit").InnerText.Split('|');
                        string[] counts5 = node.SelectSingleNode("valid").InnerText.Split('|');
                        string[] counts6 = node.SelectSingleNode("lvalid").InnerText.Split('|');
                        string[] counts7 = node.SelectSingleNode("trans").InnerText.Split('|');
                        string[] counts8 = node.SelectSingleNode("ltrans").InnerText.Split('|');
                        string[] counts9 = node.SelectSingleNode("transfee").InnerText.Split('|');
                        string[] counts10 = node.SelectSingleNode("ltransfee").InnerText.Split('|');
                        string[] counts11 = node.SelectSingleNode("applyfee").InnerText.Split('|');
                        string[] counts12 = node.SelectSingleNode("aplyfeewh").InnerText.Split('|');
                        PatentReport.Model.Reports rep = new PatentReport.Model.Reports();
                        // Fields ending in _1 take the value from the first list of each pair, and
                        // fields ending in _2 take it from the second list at the same index. For
                        // example, apply "5|3|2|1|0|4|1" gives a_1_1=5, a_2_1=3, a_3_1=2, a_4_1=1,
                        // a_5_1=0, a_2_xx_1=4 and a_2_wg_1=1.
                        rep.a_1_1 = Convert.ToInt32(counts1[0]);
                        rep.a_1_2 = Convert.ToInt32(counts2[0]);
                        rep.a_2_1 = Convert.ToInt32(counts1[1]);
                        rep.a_2_2 = Convert.ToInt32(counts2[1]);
                        rep.a_3_1 = Convert.ToInt32(counts1[2]);
                        rep.a_3_2 = Convert.ToInt32(counts2[2]);
                        rep.a_4_1 = Convert.ToInt32(counts1[3]);
                        rep.a_4_2 = Convert.ToInt32(counts2[3]);
                        rep.a_5_1 = Convert.ToInt32(counts1[4]);
                        rep.a_5_2 = Convert.ToInt32(counts2[4]);
                        rep.a_2_xx_1 = Convert.ToInt32(counts1[5]);
                        rep.a_2_xx_2 = Convert.ToInt32(counts2[5]);
                        rep.a_2_wg_1 = Convert.ToInt32(counts1[6]);
                        rep.a_2_wg_2 = Convert.ToInt32(counts2[6]);

                        rep.b_1_1 = Convert.ToInt32(counts3[0]);
                        rep.b_1_2 = Convert.ToInt32(counts4[0]);
                        rep.b_2_1 = Convert.ToInt32(counts3[1]);
                        rep.b_2_2 = Convert.ToInt32(counts4[1]);
                        rep.b_3_1 = Convert.ToInt32(counts3[2]);
                        rep.b_3_2 = Convert.ToInt32(counts4[2]);
                        rep.b_4_1 = Convert.ToInt32(counts3[3]);
                        rep.b_4_2 = Convert.ToInt32(counts4[3]);
                        rep.b_2_xx_1 = Convert.ToInt32(counts3[4]);
                        rep.b_2_xx_2 = Convert.ToInt32(counts4[4]);
                        rep.b_2_wg_1 = Convert.ToInt32(counts3[5]);
                        rep.b_2_wg_2 = Convert.ToInt32(counts4[5]);

                        rep.c_1_1 = Convert.ToInt32(counts5[0]);
                        rep.c_1_2 = Convert.ToInt32(counts6[0]);
                        rep.c_2_1 = Convert.ToInt32(counts5[1]);
                        rep.c_2_2 = Convert.ToInt32(counts6[1]);
                        rep.c_3_1 = Convert.ToInt32(counts5[2]);
                        rep.c_3_2 = Convert.ToInt32(counts6[2]);
                        rep.c_4_1 = Convert.ToInt32(counts5[3]);
                        rep.c_4_2 = Convert.ToInt32(counts6[3]);
                        rep.c_2_xx_1 = Convert.ToInt32(counts5[4]);
                        rep.c_2_xx_2 = Convert.ToInt32(counts6[4]);
                        rep.c_2_wg_1 = Convert.ToInt32(counts5[5]);
                        rep.c_2_wg_2 = Convert.ToInt32(counts6[5]);

                        rep.d_1_1 = Convert.ToInt32(counts7[0]);
                        rep.d_1_2 = Convert.ToInt32(counts8[0]);
                        rep.d_2_1 = Convert.ToInt32(counts7[1]);
                        rep.d_2_2 = Convert.ToInt32(counts8[1]);
                        rep.d_3_1 = Convert.ToInt32(counts7[2]);
                        rep.d_3_2 = Convert.ToInt32(counts8[2]);
                        rep.d_4_1 = Convert.ToInt32(counts7[3]);
                        rep.d_4_2 = Convert.ToInt32(counts8[3]);

                        // The fee pairs are parsed as doubles, but f_3_1 and f_3_2 go through
                        // Convert.ToInt32. A decimal such as "2.5" in the third applyfee part
                        // throws FormatException and skips the report.
                        rep.e_1_1 = Convert.ToDouble(counts9[0]);
                        rep.e_1_2 = Convert.ToDouble(counts10[0]);
                        rep.e_2_1 = Convert.ToDouble(counts9[1]);
                        rep.e_2_2 = Convert.ToDouble(counts10[1]);
                        rep.f_1_1 = Convert.ToDouble(counts11[0]);
                        rep.f_1_2 = Convert.ToDouble(counts12[0]);
                        rep.f_2_1 = Convert.ToDouble(counts11[1]);
                        rep.f_2_2 = Convert.ToDouble(counts12[1]);
                        rep.f_3_1 = Convert.ToInt32(counts11[2]);
                        rep.f_3_2 = Convert.ToInt32(counts12[2]);
                        rep.legalcode = legalcode;
                        rep.ryear = ryear;
                        rep.rquarter = rquarter;
                        // createdate is the import time, not a value from the XML.
                        rep.createdate = DateTime.Now;

                        
                        // Any stored report for the same year, quarter and legal code is deleted
                        // first, so re-importing replaces that report instead of adding a second
                        // one. The delete runs even if the Add that follows fails.
                        bll.ReportsBll.Delete("delete * from Reports where ryear='" + SqlEscape(rep.ryear) + "' and rquarter='" + SqlEscape(rep.rquarter) + "'  and legalcode='" + SqlEscape(rep.legalcode) + "'");
                        // reportcount counts only adds that return more than 0.
                        if (bll.ReportsBll.Add(rep) > 0)
                        {
                            reportcount++;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        total++;
                    }

                }
            }
            return total;
        }
        /// <summary>
        /// 导入trademarkdata.xml商标数据
        /// </summary>
        /// <param name="trademarkxml"></param>
        public int GetTrademarks(string trademarkxml, string unzippath)
        {
            // Works like GetSofts, but for Trademark nodes, through TrademarksBll. It returns the
            // number of nodes tried, and trademarkcount grows only on successful adds.
            int total = 0;

            BLLFactory bll = new BLLFactory();
            XmlDocument xml = new XmlDocument();
            xml.Load(trademarkxml);
            XmlNodeList nodelist = xml.SelectNodes("ReportedData/Trademark");
            if (nodelist.Count > 0)
            {
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        PatentReport.Model.Trademarks trademark = new PatentReport.Model.Trademarks();
                        trademark.TRADEMARKNAME = node.SelectSingleNode("trademarkname").InnerText;
                        trademark.TRADEMARKNO = node.SelectSingleNode("trademarkno").InnerText;
                        // Five date elements must parse: registerdate, wellknowtrademarkdate,
                        // famoustrademarkdate, expirydate and enddate. An empty one throws
                        // FormatException and skips the trademark, even if the trademark is not
                        // marked well-known or famous.
                        trademark.REGISTERDATE = Convert.ToDateTime(node.SelectSingleNode("registerdate").InnerText);
                        trademark.REGISTERTYPE = Convert.ToInt32(node.SelectSingleNode("registertype").InnerText);
                        trademark.WELLKNOWTRADEMARK = Convert.ToInt32(node.SelectSingleNode("wellknowtrademark").InnerText);
                        trademark.WELLKNOWTRADEMARKDATE = Convert.ToDateTime(node.SelectSingleNode("wellknowtrademarkdate").InnerText);
                        trademark.WELLKNOWTRADEMARKORGAN = node.SelectSingleNode("wellknowtrademarkorgan").InnerText;
                        trademark.FAMOUSTRADEMARK = Convert.ToInt32(node.SelectSingleNode("famoustrademark").InnerText);
                        trademark.FAMOUSTRADEMARKDATE = Convert.ToDateTime(node.SelectSingleNode("famoustrademarkdate").InnerText);
                        trademark.FAMOUSTRADEMARKORGAN = node.SelectSingleNode("famoustrademarkorgan").InnerText;
                        trademark.APPLICANT = node.SelectSingleNode("applicant").InnerText;
                        trademark.VALIDITYPERIOD = Convert.ToDateTime(node.SelectSingleNode("expirydate").InnerText);
                        trademark.EXTENDVALIDITYPERIOD = Convert.ToDateTime(node.SelectSingleNode("enddate").InnerText);
                        trademark.IPCS = node.SelectSingleNode("IPCs").InnerText;
                        trademark.REGISTERUNIT = node.SelectSingleNode("registerunit").InnerText;
                        trademark.LEGALCODE = node.SelectSingleNode("legalcode").InnerText;
                        // pguid is read last, so a missing or malformed pguid only throws after
                        // all other fields have been parsed. The trademark is still skipped.
                        trademark.PGUID = new Guid(node.SelectSingleNode("pguid").InnerText);
                        trademark.CHECKSTATE = 1;

                        // Existing rows are looked up by trademark number alone; the delete then
                        // also matches the legal code, so rows for other legal codes survive.
                        IList<PatentReport.Model.Trademarks> trademarklist = bll.TrademarksBll.SelectIn("select * from trademarks where trademarkno='" + SqlEscape(trademark.TRADEMARKNO) + "'");
                        if (trademarklist != null) { bll.TrademarksBll.Delete("delete * from trademarks where trademarkno='" + SqlEscape(trademark.TRADEMARKNO) + "' and legalcode='" + SqlEscape(trademark.LEGALCODE) + "'"); }
                        if (bll.TrademarksBll.Add(trademark) > 0)
                        {
                            trademarkcount++;
                            XmlNodeList nodelistAttach = node.SelectNodes("attachment/item");
                            if (nodelistAttach.Count > 0)
                            {
                                foreach (XmlNode item in nodelistAttach)
                                {
                                    PatentReport.Model.Attachments attach = new PatentReport.Model.Attachments();
                                    attach.USERID = 0;
                                    attach.PGUID = trademark.PGUID;
                                    attach.FILEPATH = item.SelectSingleNode("path").InnerText;
                                    attach.ATTACHMENTTYPE = item.SelectSingleNode("type").InnerText;
                                    bll.AttachmentsBll.Add(attach);
                                }
                                try
                                {
                                    // The folder copy runs only when there is at least one
                                    // attachment item, and copy errors are ignored.
                                    string from = unzippath + "\\FileData\\Trademarks\\" + trademark.PGUID;
                                    string to = Application.StartupPath + "\\Trademarks\\" + trademark.PGUID;
                                    pub.CopyDir(from, to);
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        total++;
                    }

                }
            }
            return total;
        }
        /// <summary>
        /// 导入introPatentdata.xml引进专利数据
        /// </summary>
        /// <param name="intropatentxml"></param>
        /// <param name="unzippath"></param>
        public int GetIntroPatents(string intropatentxml, string unzippath)
        {
            // Works like GetSofts, but for IntroPatent nodes, through IntroPatentsBll. The
            // returned value counts every node tried, and intropatentcount counts successful adds.
            int total = 0;

            BLLFactory bll = new BLLFactory();

            XmlDocument xml = new XmlDocument();
            xml.Load(intropatentxml);
            XmlNodeList nodelist = xml.SelectNodes("ReportedData/IntroPatent");
            if (nodelist.Count > 0)
            {
                foreach (XmlNode node in nodelist)
                {
                    try
                    {
                        PatentReport.Model.IntroPatents intropatent = new PatentReport.Model.IntroPatents();
                        intropatent.PGUID = new Guid(node.SelectSingleNode("pguid").InnerText);
                        intropatent.PATENTNAME = node.SelectSingleNode("patentname").InnerText;
                        intropatent.PATENTNO = node.SelectSingleNode("patentno").InnerText;
                        intropatent.PATENTTYPE = Convert.ToInt32(node.SelectSingleNode("patenttype").InnerText);
                        intropatent.INTRODUCETYPE = Convert.ToInt32(node.SelectSingleNode("introtype").InnerText);
                        intropatent.STATENAME = node.SelectSingleNode("introcountry").InnerText;
                        intropatent.INTRODUCEDATE = Convert.ToDateTime(node.SelectSingleNode("introdate").InnerText);
                        // introfee is parsed as a double in the current culture. patenttype,
                        // introtype, applytype and lawstatus must all be integers here.
                        intropatent.INTRODUCECOST = Convert.ToDouble(node.SelectSingleNode("introfee").InnerText);
                        intropatent.INTRODUCEREASON = node.SelectSingleNode("introcaption").InnerText;
                        intropatent.APPLYTYPE = Convert.ToInt32(node.SelectSingleNode("applytype").InnerText);
                        intropatent.APPLYDATE = Convert.ToDateTime(node.SelectSingleNode("applydate").InnerText);
                        intropatent.ACCREDITDATE = Convert.ToDateTime(node.SelectSingleNode("accreditdate").InnerText);
                        intropatent.ENDDATE = Convert.ToDateTime(node.SelectSingleNode("enddate").InnerText);
                        intropatent.APPLICANT = node.SelectSingleNode("applicant").InnerText;
                        intropatent.LAWSTATUS = Convert.ToInt32(node.SelectSingleNode("lawstatus").InnerText);
                        intropatent.LEGALCODE = node.SelectSingleNode("legalcode").InnerText;
                        intropatent.CHECKSTATE = 1;

                        // Looked up by patent number only and deleted by patent number plus legal
                        // code, with values escaped for the SQL text.
                        IList<PatentReport.Model.IntroPatents> introlist = bll.IntroPatentsBll.SelectIn("select * from intropatents where patentno='" + SqlEscape(intropatent.PATENTNO) + "'");
                        if (introlist != null) { bll.IntroPatentsBll.Delete("delete * from intropatents where patentno='" + SqlEscape(intropatent.PATENTNO) + "' and legalcode='" + SqlEscape(intropatent.LEGALCODE) + "'"); }
                        if (bll.IntroPatentsBll.Add(intropatent) > 0)
                        {
                            intropatentcount++;
                            XmlNodeList nodelistAttach = node.SelectNodes("attachment/item");
                            if (nodelistAttach.Count > 0)
                            {
                                foreach (XmlNode item in nodelistAttach)
                                {
                                    PatentReport.Model.Attachments attach = new PatentReport.Model.Attachments();
                                    attach.USERID = 0;
                                    attach.PGUID = intropatent.PGUID;
                                    attach.FILEPATH = item.SelectSingleNode("path").InnerText;
                                    attach.ATTACHMENTTYPE = item.SelectSingleNode("type").InnerText;
                                    bll.AttachmentsBll.Add(attach);
                                }
                            }
                            // Unlike the other importers, this folder copy runs after every
                            // successful add, even when the node has no attachment items. A
                            // missing source folder is ignored by the empty catch.
                            try
                            {
                                string from = unzippath + "\\FileData\\IntroPatents\\" + intropatent.PGUID;
                                string to = Application.StartupPath + "\\IntroPatents\\" + intropatent.PGUID;
                                pub.CopyDir(from, to);
                            }
                            catch (Exception) { }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        total++;
                    }

                }
            }
            return total;
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="unzippath">指定数据文件路径</param>
        public void ImportData(string unzippath)
        {
            BLLFactory bll = new BLLFactory();

            // File names are fixed; each one is looked for in the XmlData subfolder of unzippath.
            string patentxml = unzippath + "\\XmlData\\PatentData.xml";
            string softxml = unzippath + "\\XmlData\\SoftData.xml";
            string intropatentxml = unzippath + "\\XmlData\\IntroPatentData.xml";
            string trademarkxml = unzippath + "\\XmlData\\TrademarkData.xml";

            string orgxml = unzippath + "\\XmlData\\Organizational.xml";
            string reportxml = unzippath + "\\XmlData\\ReportData.xml";

            // Only Minimum is set here. Maximum is set by GetPatents, and no other importer moves
            // the bar.
            progressBar1.Minimum = 0;
            string msg = "";

            try
            {
                // The early exit happens only when none of the four record files exists. A package
                // holding only Organizational.xml or ReportData.xml shows this message and imports
                // nothing. The finally block still closes the form.
                if (!File.Exists(patentxml) && !File.Exists(softxml) && !File.Exists(intropatentxml) && !File.Exists(trademarkxml))
                {
                    MessageBox.Show("不存在需要导入的文件!");
                    return;
                }
                // Organisations are read and passed to Export before any record file. An exception
                // there reaches the catch below and skips every later import.
                if (File.Exists(orgxml))
                {
                    PatentReport.XML.Organizational organizationals = new PatentReport.XML.Organizational();
                    List<PatentReport.Model.Organizationals> orglist = organizationals.Read(orgxml);
                    organizationals.Export(orglist);
                }
                if (File.Exists(patentxml))
                {
                    // The importers run in a fixed order: patents, software, intro patents,
                    // trademarks, then reports. An exception escaping one of them, such as from a
                    // malformed XML file, skips the rest. In that case only the error text is
                    // shown, not the partial summary.
                    int patentTotal = GetPatents(patentxml, unzippath);
                    // Each existing file appends one segment to msg: the attempted total first,
                    // then the success count from the matching field.
                    msg += string.Format("自主专利共{0};成功{1}", patentTotal, patentcount);
                }

                if (File.Exists(softxml))
                {
                    int softTotal = GetSofts(softxml, unzippath);
                    msg += string.Format("软件著作权共{0};成功{1}", softTotal, softcount);
                }

                if (File.Exists(intropatentxml))
                {
                    int introTotal = GetIntroPatents(intropatentxml, unzippath);
                    msg += string.Format("引进专利共{0};成功{1}", introTotal, intropatentcount);
                }
                if (File.Exists(trademarkxml))
                {
                    int trademarkTotal = GetTrademarks(trademarkxml, unzippath);
                    msg += string.Format("商标共{0};成功{1}", trademarkTotal, trademarkcount);
                }
                if (File.Exists(reportxml))
                {
                    int reportTotal = GetReport(reportxml, unzippath);
                    msg += string.Format("报表共{0};成功{1}", reportTotal, reportcount);
                }


                // MessageBox.Show blocks until the summary is dismissed, and only then does the
                // finally block close the form.
                MessageBox.Show(msg);
            }
            catch (Exception ex)
            {
                // After an unhandled error only its message is shown. The return still passes
                // through finally, so the form closes.
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                // Runs on every path, including the early return for a package with no record
                // files and the error path.
                Close();
            }
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="savePath">保存文件路径</param>
        public void ExportData(IList<PatentReport.Model.Organizationals> organList, IList<PatentReport.Model.Patents> patentslist, IList<PatentReport.Model.Softwares> softslist, IList<PatentReport.Model.IntroPatents> introslist, IList<PatentReport.Model.Trademarks> tradeslist, IList<PatentReport.Model.Reports> reportList, string savePath, bool withAttachments)
        {
            //判断数据是否有效
            bool noRecords = true;
            //获取文件名
            FileInfo fileInfo = new System.IO.FileInfo(savePath);
            // fileInfo.Name drops the folder part, and Replace removes every ".zip" in it. For
            // example, savePath out\data.zip gives data, so presaveFile is EXPORT_TEMP_PATH
            // followed directly by data, with no separator added here.
            string presaveFile = Program.EXPORT_TEMP_PATH + fileInfo.Name.Replace(".zip", "");

            xmlsPath = presaveFile + "\\XmlData\\";
            filesPath = presaveFile + "\\FileData\\";
            // Inside this method pub refers to this local instance; elsewhere in the form, CopyDir
            // is called on the pub type itself.
            pub pub = new pub();
            // The temp root is created when absent, so the ChildFolderExit check and the later zip
            // always find it.
            if (!Directory.Exists(Program.EXPORT_TEMP_PATH))
            {
                Directory.CreateDirectory(Program.EXPORT_TEMP_PATH);
            }
            // This check and delete on the temp root run before the new export folders are
            // created, so they cannot remove this run's folders. ZipPath below receives the whole
            // temp root rather than presaveFile, so whatever stays under the root at zip time is
            // part of what it is given.
            if (pub.ChildFolderExit(Program.EXPORT_TEMP_PATH))
            {
                pub.ChildFolderDelete(Program.EXPORT_TEMP_PATH, true);
            }
            try
            {

                // Directory.CreateDirectory does nothing when the folder already exists, so these
                // calls are also safe to repeat on a second export.
                Directory.CreateDirectory(presaveFile);
                Directory.CreateDirectory(xmlsPath);
                // The attachment folder is created only when withAttachments is set. The same value is passed
                // to each writer together with filesPath.
                if (withAttachments)
                {
                    Directory.CreateDirectory(filesPath);
                }
                // Maximum is the sum of the sizes of the non-null record lists. Organisations are
                // left out because no progress handler is attached to their writer. For example, 3
                // patents, 2 software records and null for the rest gives Maximum 5.
                progressBar1.Minimum = 0;
                progressBar1.Maximum = (patentslist == null ? 0 : patentslist.Count) + (softslist == null ? 0 : softslist.Count) +
                    (introslist == null ? 0 : introslist.Count) + (tradeslist == null ? 0 : tradeslist.Count)+ (reportList == null ? 0 : reportList.Count);

                //creat组织结构
                if (organList != null)
                {
                    // Organisations are written with no progress handler, and they do not clear
                    // noRecords.
                    Organizational org = new Organizational();
                    org.Write(organList, xmlsPath + "Organizational.xml");
                }
                //此阶段，已经写入文件的数量。
                int WritingCount = 1;
                // WritingCount starts at 1 and advances by each list's size, so each writer
                // receives the overall position of its first record. With 3 patents and 2 software
                // records, patents start at 1, software at 4, and the next list at 6.
                if (patentslist != null)
                {
                    PatentReport.XML.Patent patents = new PatentReport.XML.Patent(withAttachments, filesPath);
                    // The handler is attached before execute so that events raised during writing
                    // reach the bar. Each writer gets the same handler.
                    patents.ValueChanged += s_ValueChanged;
                    patents.execute(patentslist, xmlsPath + "PatentData.xml", WritingCount);
                    // noRecords becomes false for any non-null record list, even an empty one. A list of
                    // organisations alone leaves it true, so the export shows the empty-data
                    // message and no zip is written.
                    noRecords = false;
                    WritingCount += patentslist.Count;
                }
                if (softslist != null)
                {
                    PatentReport.XML.Software softs = new PatentReport.XML.Software(withAttachments, filesPath);
                    softs.ValueChanged += s_ValueChanged;
                    softs.execute(softslist, xmlsPath + "SoftData.xml", WritingCount);
                    noRecords = false;
                    WritingCount += softslist.Count;
                }
                if (introslist != null)
                {
                    PatentReport.XML.IntroPatent introPatent = new PatentReport.XML.IntroPatent(withAttachments, filesPath);
                    introPatent.ValueChanged += s_ValueChanged;
                    introPatent.execute(introslist, xmlsPath + "IntroPatentData.xml", WritingCount);
                    noRecords = false;
                    WritingCount += introslist.Count;
                }
                if (tradeslist != null)
                {
                    PatentReport.XML.Trademark trademarks = new PatentReport.XML.Trademark(withAttachments, filesPath);
                    trademarks.ValueChanged += s_ValueChanged;
                    trademarks.execute(tradeslist, xmlsPath + "TrademarkData.xml", WritingCount);
                    noRecords = false;
                    WritingCount += tradeslist.Count;
                }
                if (reportList != null)
                {
                    PatentReport.XML.Reports reports = new PatentReport.XML.Reports(withAttachments, filesPath);
                    reports.ValueChanged += s_ValueChanged;
                    reports.execute(reportList, xmlsPath + "ReportData.xml", WritingCount);
                    noRecords = false;
                    WritingCount += reportList.Count;
                }

                if (noRecords)
                {
                    MessageBox.Show("导出的数据不能为空！");
                }
                else
                {
                    // The archive is built from the whole temp root and written to savePath.
                    ZipClass zip = new ZipClass();
                    zip.ZipPath(Program.EXPORT_TEMP_PATH, savePath);
                }
                // Close sits inside the try, so it runs after both the zip and the empty-data
                // message. After an exception the catch only shows the message, and the form is
                // not closed here.
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The event value is copied straight into the bar. ProgressBar.Value throws
        /// ArgumentOutOfRangeException for any value outside Minimum to Maximum, so event values
        /// must stay within the sum computed in ExportData.
        /// </summary>
        private void s_ValueChanged(object sender, PatentReport.XML.ValueEventArgs e)
        {
            progressBar1.Value = e.Value;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside the quoted SQL literal, for example
        /// A'B becomes A''B. A null value becomes an empty string, so it matches rows whose column
        /// holds empty text.
        /// </summary>
        private static string SqlEscape(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }


        #region 导出临时方法
        /// <summary>
        /// Sets up the form for a list-based export: the bar range is 0 to the list's size, and the
        /// list is kept in exportList. A null list throws NullReferenceException at list.Count.
        /// </summary>
        public frmProcess(List<PatentsExportList> list)
        {
            InitializeComponent();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = list.Count;
            exportList = list;
        }

        /// <summary>
        /// Creates an element with no namespace and sets its text through InnerText, so markup
        /// characters are stored as text rather than parsed. The element is appended as the last
        /// child of parentNode, and the new node is returned so callers can add children to it.
        /// </summary>
        private XmlNode CreateNode(XmlDocument xmlDoc, XmlNode parentNode, string name, string value)
        {
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, name, null);
            node.InnerText = value;
            parentNode.AppendChild(node);
            return node;
        }
        #endregion

        private delegate void delegateMethod();

    }
}
