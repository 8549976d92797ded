/*
 * Turns a list of patent models into one XML report file, with one Patent element per model
 * holding its fields and five child lists: attachments, law status, PCT, implementation and change
 * records. execute opens the shared connection, builds every Patent element under a detached root,
 * closes the connection, then clears the shared document, attaches the declaration and root, and
 * saves. The Create helpers build nodes through the same xmlDoc and read rows through the open
 * conn, so they work only inside execute. Progress is raised once per model through ValueChanged,
 * and the totals once at the end through ExportValueChanged.
 */
using PatentReport.Model;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace PatentReport.XML
{
    /// <summary>
    /// Builds one XML report from a list of patents, reading the related rows for each patent from
    /// the local Jet database. The counters below are instance fields, set back to 0 at the start
    /// of each execute, so each run reports its own totals.
    /// </summary>
    public class Patent
    {
        /// <summary>
        /// Raised once for every model in the list, whether it succeeded or failed, with Value
        /// counting up from progressNum: progressNum 10 and three models give 10, 11, 12.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;//定义一个_ValueChanged事件
        protected void OnValueChanged(ValueEventArgs e)
        {
            // With no subscribers the event field is null, so invoking it without this check would
            // throw NullReferenceException.
            if (ValueChanged != null)
            {
                ValueChanged(this, e);//执行事件
            }
        }

        /// <summary>
        /// Raised once per execute, after the file is saved, with exportType "PATENT" and the run's
        /// totals.
        /// </summary>
        public event ExportValueChangeEventHandler ExportValueChanged;//定义一个_ExportValueChange事件
        protected void OnExportValueChanged(ExportEventArgs e)
        {
            if (ExportValueChanged != null)
            {
                ExportValueChanged(this, e);//执行事件 提示操作结果
            }
        }

        /// <summary>
        /// Supplies the attachment rows for CreateAttachment through its SelectIn query.
        /// </summary>
        PatentReport.BLL.Attachments AttachmentsBLL;
        PatentReport.BLL.Laws LawsBLL;
        PatentReport.BLL.PCTLAW PctlawBLL;
        PatentReport.BLL.Implements ImplementsBLL;
        PatentReport.BLL.Decrypts DecryptsBLL;

        /// <summary>
        /// Both are set once by the constructor and read only when attachments are listed.
        /// </summary>
        bool copyAttachments;
        string fjpath;

        /// <summary>
        /// successCount counts models whose element was built and appended, and failCount counts
        /// models that threw. successCount_fj counts models whose attachment lookup returned a
        /// non-null list, whatever its length.
        /// </summary>
        int successCount = 0;
        int failCount = 0;
        int successCount_fj = 0;

        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);//定义一个用于ValueChanged事件的委托
        public delegate void ExportValueChangeEventHandler(object sender, ExportEventArgs e);//定义一个用于ExportValueChanged事件的委托

        /// <summary>
        /// Every node is created by this one document, because AppendChild throws when a node comes
        /// from another document; it is reused and cleared on each execute.
        /// </summary>
        XmlDocument xmlDoc = null;
        /// <summary>
        /// The database file is looked for in the application's base directory, which ends with a
        /// separator. execute opens and closes the connection around its loop.
        /// </summary>
        OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+ AppDomain.CurrentDomain.BaseDirectory + "Patent.mdb");
        /// <summary>
        /// When copyAttachments is true, attachment files are also copied under fjpath. fjpath is joined to
        /// each stored relative path by plain concatenation, so it needs a trailing separator:
        /// "D:\out\" + "files\a.pdf" gives "D:\out\files\a.pdf".
        /// </summary>
        public Patent(bool copyAttachments,string fjpath)
        {
            this.copyAttachments = copyAttachments;
            this.fjpath = fjpath;
            // The fields are still null here, so each business object and the document are created
            // once per Patent instance.
            if (AttachmentsBLL == null)
            {
            AttachmentsBLL = new PatentReport.BLL.Attachments();
             }
            if (LawsBLL == null)
            {
                LawsBLL = new PatentReport.BLL.Laws();
            }
            if (PctlawBLL == null)
            {
                PctlawBLL = new PatentReport.BLL.PCTLAW();
            }
            if (ImplementsBLL == null)
            {
                ImplementsBLL = new PatentReport.BLL.Implements();
            }
            if (DecryptsBLL == null)
            {
                DecryptsBLL = new PatentReport.BLL.Decrypts();
            }

            if (xmlDoc == null)
            {
                xmlDoc = new XmlDocument();
            }
        }
        /// <summary>
        /// An empty list still saves a file with an empty ReportedData root and zero totals. If
        /// ConnOpen or Save throws, the exception reaches the caller and ExportValueChanged is not
        /// raised.
        /// </summary>
        public void execute(IList<Patents> list, string savePath, int progressNum)
    {
            // The declaration is created now but attached only after RemoveAll; since it is not
            // yet a child, clearing the document does not remove it.
            XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
        // The root stays detached while the loop runs, so the previous run's content in xmlDoc
        // does not matter until it is cleared.
        XmlNode root = CreateNode("ReportedData", "");//创建一个根节点（一级）
        int tempValue = progressNum;
        // Reset so totals from an earlier execute on the same instance are not carried over.
        successCount = 0; failCount = 0; successCount_fj = 0;
        ConnOpen();
        foreach (Patents model in list)
        {
            // Any exception while building this model, such as a failing query in a Create helper,
            // skips the rest of the model and counts it as a failure.
            try
            {
            XmlNode node = CreateNode("Patent","");//创建二级节点
            // Guid.ToString gives the hyphenated form without braces.
            XmlNode guid = CreateNode("pguid", model.PGUID.ToString());
            XmlNode level = CreateNode("level",model.PLEVEL.ToString());
            // A null or empty string becomes "", and CreateNode then leaves the element with no
            // text.
            XmlNode patentname = CreateNode("patentname", string.IsNullOrEmpty(model.PATENTNAME) ? "" : model.PATENTNAME);
            XmlNode applytype = CreateNode("applytype", string.IsNullOrEmpty(model.APPLYTYPE) ? "" : model.APPLYTYPE);
            XmlNode patenttype = CreateNode("patenttype", string.IsNullOrEmpty(model.PATENTTYPE) ? "" : model.PATENTTYPE);
            XmlNode patentno = CreateNode("patentno", string.IsNullOrEmpty(model.PATENTNO) ? "" : model.PATENTNO);
            XmlNode statename = CreateNode("statename", string.IsNullOrEmpty(model.STATENAME) ? "" : model.STATENAME);
            // Dates are written as year-month-day with zero padding, and any time of day is
            // dropped.
            XmlNode applydate = CreateNode("applydate", model.APPLYDATE.ToString("yyyy-MM-dd"));
            XmlNode accreditdate = CreateNode("accreditdate", model.ACCREDITDATE.ToString("yyyy-MM-dd"));
            XmlNode enddate = CreateNode("enddate", model.ENDDATE.ToString("yyyy-MM-dd"));
            XmlNode applicant = CreateNode("applicant", string.IsNullOrEmpty(model.APPLICANT) ? "" : model.APPLICANT);
            XmlNode originator = CreateNode("originator", string.IsNullOrEmpty(model.INVENTOR) ? "" : model.INVENTOR);
            XmlNode background = CreateNode("background", string.IsNullOrEmpty(model.PROJECTBACKGROUND) ? "" : model.PROJECTBACKGROUND);
            XmlNode backgrounddepartment = CreateNode("backgrounddepartment", string.IsNullOrEmpty(model.PROJECTDEPARTMENT) ? "" : model.PROJECTDEPARTMENT);
            XmlNode backgroundname = CreateNode("backgroundname", string.IsNullOrEmpty(model.PROJECTNAME) ? "" : model.PROJECTNAME);
            XmlNode backgroundnumber = CreateNode("backgroundnumber", string.IsNullOrEmpty(model.PROJECTNO) ? "" : model.PROJECTNO);
            XmlNode science = CreateNode("science", string.IsNullOrEmpty(model.APPTECHNOLOGY) ? "" : model.APPTECHNOLOGY);
            XmlNode product = CreateNode("product", string.IsNullOrEmpty(model.APPPRODUCT) ? "" : model.APPPRODUCT);
            XmlNode productModel = CreateNode("model", string.IsNullOrEmpty(model.PRODUCTNAME) ? "" : model.PRODUCTNAME);
            XmlNode subsystem = CreateNode("subsystem", string.IsNullOrEmpty(model.APPCHILDCLASSNAME) ? "" : model.APPCHILDCLASSNAME);
            XmlNode material = CreateNode("material", string.IsNullOrEmpty(model.COMPONENT) ? "" : model.COMPONENT);
            XmlNode legalstatus = CreateNode("legalstatus", model.LEGALSTATUS.ToString());
            XmlNode legaldate = CreateNode("legaldate", model.LEGALDATE.ToString("yyyy-MM-dd"));
            XmlNode mainclassifycode = CreateNode("mainclassifycode", string.IsNullOrEmpty(model.MAINSORTNO) ? "" : model.MAINSORTNO);
            XmlNode childclassifycode = CreateNode("childclassifycode", string.IsNullOrEmpty(model.SUBSORTNO) ? "" : model.SUBSORTNO);
            XmlNode coapplicant = CreateNode("coapplicant", string.IsNullOrEmpty(model.COAPPLICANT) ? "" : model.COAPPLICANT);
            XmlNode priority = CreateNode("priority", string.IsNullOrEmpty(model.PRIORITY) ? "" : model.PRIORITY);
            XmlNode agency = CreateNode("agency", string.IsNullOrEmpty(model.AGENCY) ? "" : model.AGENCY);
            XmlNode publicdata = CreateNode("publicdata", string.IsNullOrEmpty(model.BULLETINNO) ? "" : model.BULLETINNO);
            XmlNode caption = CreateNode("caption", string.IsNullOrEmpty(model.CAPTION) ? "" : model.CAPTION);
            XmlNode summary = CreateNode("summary", string.IsNullOrEmpty(model.oldSummary) ? "" : model.oldSummary);
            XmlNode legalcode = CreateNode("legalcode", string.IsNullOrEmpty(model.LEGALCODE) ? "" : model.LEGALCODE);
            // Each helper returns its container element even when it finds no rows, so every
            // Patent element has all five lists.
            XmlNode attachment = CreateAttachment(model.PGUID);
            XmlNode lawstatus = CreateLawstatus(model.PGUID);
            XmlNode pctlaw = CreatePCT(model.PGUID);
            XmlNode implements = CreateImplements(model.PGUID);
            XmlNode decrypt = CreateDecrypt(model.PGUID);
            // The order of these appends sets the order of child elements in the output.
            node.AppendChild(guid);
            node.AppendChild(level);
            node.AppendChild(patentname);
            node.AppendChild(applytype);
            node.AppendChild(patenttype);
            node.AppendChild(patentno);
            node.AppendChild(statename);
            node.AppendChild(applydate);
            node.AppendChild(accreditdate);
            node.AppendChild(enddate);
            node.AppendChild(applicant);
            node.AppendChild(originator);
            node.AppendChild(background);
            node.AppendChild(backgrounddepartment);
            node.AppendChild(backgroundname);
            node.AppendChild(backgroundnumber);
            node.AppendChild(science);
            node.AppendChild(product);
            node.AppendChild(productModel);
            node.AppendChild(subsystem);
            node.AppendChild(material);
            node.AppendChild(legalstatus);
            node.AppendChild(legaldate);
            node.AppendChild(mainclassifycode);
            node.AppendChild(childclassifycode);
            node.AppendChild(coapplicant);
            node.AppendChild(priority);
            node.AppendChild(agency);
            node.AppendChild(publicdata);
            node.AppendChild(caption);
            node.AppendChild(summary);
            node.AppendChild(legalcode);
            node.AppendChild(attachment);
            node.AppendChild(lawstatus);
            node.AppendChild(pctlaw);
            node.AppendChild(implements);
            node.AppendChild(decrypt);
            // The model goes under the root only after all its children are built, so a failure
            // above leaves no partial Patent element.
            root.AppendChild(node);//将二级节点绑定在根节点下
            //向根节点下插入子节点，这样的好处可以实现节点的插入符合文档结构的要求
            successCount++;
        }
        catch (Exception)
        {
            failCount++;
        }
        finally
        {
            // The finally block raises progress for failed models too, so the count reaches
            // progressNum plus the list length.
            ValueEventArgs progress = new ValueEventArgs();
            progress.Value = tempValue++;
            OnValueChanged(progress);
        }
        }
        // Closed before the file is written; the remaining work uses only the in-memory document.
        ConnClose();
        //循环完了再发送事件 传递 附件处理结果数
        ExportEventArgs e = new ExportEventArgs();
        // successCount_fj was incremented inside CreateAttachment during the loop.
        e.successCount = successCount;
        e.successCount_fj = successCount_fj;
        e.failCount = failCount;
        e.exportType = "PATENT";

        // What an earlier execute left in the document is cleared first.
        xmlDoc.RemoveAll();
        // The declaration is appended before the root because XmlDocument accepts a declaration
        // only as its first node.
        xmlDoc.AppendChild(xmldecl);
        xmlDoc.AppendChild(root);//将根节点绑定在文档中
        // Save writes to savePath and replaces any file already there.
        xmlDoc.Save(savePath);
        // Raised after Save, so a subscriber can rely on the file being written.
        OnExportValueChanged(e);
    }
        /// <summary>
        /// Lists each attachment's type and path, and copies the file when copyAttachments is set. The braces
        /// are added because Guid.ToString gives the bare hyphenated form, and the Jet SQL here
        /// writes GUID literals inside braces.
        /// </summary>
        private XmlNode CreateAttachment(Guid pguid) {
        // This empty container is returned as is when the lookup gives null.
        XmlNode attachment = CreateNode("attachment","");//创建附件列表 一级
        // The braces turn the bare Guid text into the Jet GUID literal form
        // {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
        IList<Attachments> list = AttachmentsBLL.SelectIn("select * from Attachments where PGUID={" + pguid + "}");
        if (list == null)
        {
            return attachment;
        }
        // Counted once per model, not per file: a model with three attachments adds one.
        successCount_fj++;//有附件就加一
        foreach (Attachments model in list) {
            // Each attachment has its own try, so one bad row or failed copy skips only that
            // attachment.
            try
            {
                XmlNode item = CreateNode("item", "");//创建附件节点
                XmlNode attachmentType = CreateNode("type", model.ATTACHMENTTYPE);
                XmlNode filePath = CreateNode("path", model.FILEPATH);

                item.AppendChild(attachmentType);
                item.AppendChild(filePath);


                // The item is appended before the copy, so it stays in the report even if the copy
                // then throws.
                attachment.AppendChild(item);
                if (copyAttachments)
                {
                    // The path is read back from the node and trimmed, so " files\a.pdf " becomes
                    // "files\a.pdf" for both source and target.
                    string relativePath = filePath.InnerText.Trim();
                    // The source is resolved against the application base directory, the same root
                    // the database file is read from.
                    string sourcePath = AppDomain.CurrentDomain.BaseDirectory + relativePath;
                    // CreateDirectory builds every missing level, so a deeply nested relative path
                    // needs no other setup.
                    if (!Directory.Exists(Path.GetDirectoryName(fjpath + relativePath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fjpath + relativePath));
                    }
                    // The final true overwrites a file left at the target by an earlier export.
                    File.Copy(sourcePath, fjpath + relativePath, true);
                }
            }
            catch (Exception) {
                
            }
        }
        return attachment;
    }
        /// <summary>
        /// A failing query throws out to execute and fails the whole model, while a failing row is
        /// skipped. A database NULL arrives as DBNull, whose ToString is empty, so it also yields
        /// an element with no text.
        /// </summary>
        private XmlNode CreateLawstatus(Guid pguid)
    {
        XmlNode lawstatusdata = CreateNode("lawstatusdata", "");//创建法律列表

        // Fill on a SELECT always produces one table, so Tables[0] exists even when no rows match.
        DataSet laws = SelectInDataSet("select * from laws where pguid={" + pguid + "}");
        if (laws.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow row in laws.Tables[0].Rows)
            {
                try
                {
                    XmlNode item = CreateNode("item", "");//创建法律节点
                    // A column name missing from the result throws ArgumentException, which the
                    // catch turns into a skipped row.
                    XmlNode lawstatus = CreateNode("lawstatus", row["LAWSTATUS"].ToString());
                    // The date uses the default ToString of the column value, so unlike the
                    // yyyy-MM-dd dates in execute its format follows the current culture.
                    XmlNode changedate = CreateNode("changedate", row["CHANGEDATE"].ToString());
                    XmlNode caption = CreateNode("caption", row["DESCRIPTION"] == null ? "" : row["DESCRIPTION"].ToString());


                    item.AppendChild(lawstatus);
                    item.AppendChild(changedate);
                    item.AppendChild(caption);

                    lawstatusdata.AppendChild(item);
                }
                catch (Exception)
                {

                }
            }
        }
        else
        {
            return lawstatusdata;
        }

        return lawstatusdata;

    }
        /// <summary>
        /// Writes one item per pctlaw row, with the same row and NULL handling as CreateLawstatus.
        /// </summary>
        private XmlNode CreatePCT(Guid pguid)
    {
        XmlNode pctlawstatus = CreateNode("pctlawstatus", "");//创建pct列表 一级

        DataSet pctlaws = SelectInDataSet("select * from pctlaw where pguid={" + pguid + "}");
        if (pctlaws.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow row in pctlaws.Tables[0].Rows)
            {
                try
                {
                    XmlNode item = CreateNode("item", "");//创建pct节点 二级
                    // Output names differ from column names here: AGENCYNAME becomes organization
                    // and STATENAME becomes pctcountry.
                    XmlNode organization = CreateNode("organization", row["AGENCYNAME"] == null ? "" : row["AGENCYNAME"].ToString());
                    XmlNode applyno = CreateNode("applyno", row["APPLICATIONNUMBER"] == null ? "" : row["APPLICATIONNUMBER"].ToString());
                    XmlNode applydate = CreateNode("applydate", row["APPLICATIONDATE"] == null ? "" : row["APPLICATIONDATE"].ToString());
                    XmlNode pctcountry = CreateNode("pctcountry", row["STATENAME"] == null ? "" : row["STATENAME"].ToString());
                    XmlNode pctapplyno = CreateNode("pctapplyno", row["APPLYNO"] == null ? "" : row["APPLYNO"].ToString());
                    XmlNode lawstatus = CreateNode("lawstatus", row["LAWSTATUS"] == null ? "" : row["LAWSTATUS"].ToString());
                    XmlNode accreditno = CreateNode("accreditno", row["ACCREDITNO"] == null ? "" : row["ACCREDITNO"].ToString());
                    XmlNode accreditdate = CreateNode("accreditdate", row["ACCREDITDATE"] == null ? "" : row["ACCREDITDATE"].ToString());


                    item.AppendChild(organization);
                    item.AppendChild(applyno);
                    item.AppendChild(applydate);
                    item.AppendChild(pctcountry);
                    item.AppendChild(pctapplyno);
                    item.AppendChild(lawstatus);
                    item.AppendChild(accreditno);
                    item.AppendChild(accreditdate);

                    pctlawstatus.AppendChild(item);
                }
                catch (Exception)
                {

                }
            }
        }
        else
        {
            return pctlawstatus;
        }

        return pctlawstatus;

    }
        /// <summary>
        /// Writes one item per Implements row, with the same row and NULL handling as
        /// CreateLawstatus.
        /// </summary>
        private XmlNode CreateImplements(Guid pguid)
    {
        XmlNode implementdata = CreateNode("implementdata", "");//创建实施列表 一级

        DataSet implements = SelectInDataSet("select * from Implements where PGUID={" + pguid + "}");
        if (implements.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow row in implements.Tables[0].Rows)
            {
                try
                {
                    XmlNode item = CreateNode("item", "");//创建实施节点 二级

                    XmlNode implementtype = CreateNode("implementtype", row["IMPLEMENTTYPE"] == null ? "" : row["IMPLEMENTTYPE"].ToString());
                    // EFFECTIVEDATE is written as implementdate and PRODUCTIONVALUE as
                    // implementsituation, in culture-dependent ToString form.
                    XmlNode implementdate = CreateNode("implementdate", row["EFFECTIVEDATE"] == null ? "" : row["EFFECTIVEDATE"].ToString());
                    XmlNode unimplementedreason = CreateNode("unimplementedreason", row["UNIMPLEMENTEDREASON"] == null ? "" : row["UNIMPLEMENTEDREASON"].ToString());
                    XmlNode implementsituation = CreateNode("implementsituation", row["PRODUCTIONVALUE"] == null ? "" : row["PRODUCTIONVALUE"].ToString());
                    XmlNode licences = CreateNode("licences", row["LICENSEE"] == null ? "" : row["LICENSEE"].ToString());
                    XmlNode licencesfee = CreateNode("licencesfee", row["LICENSEFEE"] == null ? "" : row["LICENSEFEE"].ToString());
                    XmlNode licencestype = CreateNode("licencestype", row["LICENSEETYPE"] == null ? "" : row["LICENSEETYPE"].ToString());
                    XmlNode transfer = CreateNode("transfer", row["TRANSFEREE"] == null ? "" : row["TRANSFEREE"].ToString());
                    XmlNode transferfee = CreateNode("transferfee", row["TRANSFERFEE"] == null ? "" : row["TRANSFERFEE"].ToString());
                    XmlNode transfertype = CreateNode("transfertype", row["TRANSFERTYPE"] == null ? "" : row["TRANSFERTYPE"].ToString());
                    XmlNode remark = CreateNode("remark", row["REMARKS"] == null ? "" : row["REMARKS"].ToString());

                    item.AppendChild(implementtype);
                    item.AppendChild(implementdate);
                    item.AppendChild(unimplementedreason);
                    item.AppendChild(implementsituation);
                    item.AppendChild(licences);
                    item.AppendChild(licencesfee);
                    item.AppendChild(licencestype);
                    item.AppendChild(transfer);
                    item.AppendChild(transferfee);
                    item.AppendChild(transfertype);
                    item.AppendChild(remark);

                    implementdata.AppendChild(item);
                }
                catch (Exception) {

                }
            }
        }
        else
        {
            return implementdata;
        }

        return implementdata;

    }
        /// <summary>
        /// Writes one item per Decrypts row, with the same row and NULL handling as
        /// CreateLawstatus.
        /// </summary>
        private XmlNode CreateDecrypt(Guid pguid)
    {
        XmlNode decryptdata = CreateNode("decrypt", "");//创建变更记录列表 一级

        DataSet decrypts = SelectInDataSet("select * from Decrypts where PGUID={" + pguid + "}");
        if (decrypts.Tables[0].Rows.Count > 0)
        {
            foreach (DataRow row in decrypts.Tables[0].Rows)
            {
                try
                {
                    XmlNode item = CreateNode("item", "");//创建变更记录节点 二级
                    // OPERATE becomes changetype, CURRENTLEVEL level, and FILENO number.
                    XmlNode changetype = CreateNode("changetype", row["OPERATE"] == null ? "" : row["OPERATE"].ToString());
                    XmlNode level = CreateNode("level", row["CURRENTLEVEL"] == null ? "" : row["CURRENTLEVEL"].ToString());
                    XmlNode date = CreateNode("date", row["CHANGEDATE"] == null ? "" : row["CHANGEDATE"].ToString());
                    XmlNode caption = CreateNode("caption", row["DESCRIPTION"] == null ? "" : row["DESCRIPTION"].ToString());
                    XmlNode number = CreateNode("number", row["FILENO"] == null ? "" : row["FILENO"].ToString());
                    XmlNode unitname = CreateNode("unitname", row["UNITNAME"] == null ? "" : row["UNITNAME"].ToString());
                    XmlNode unitcode = CreateNode("unitcode", row["UNITCODE"] == null ? "" : row["UNITCODE"].ToString());

                    item.AppendChild(changetype);
                    item.AppendChild(level);
                    item.AppendChild(date);
                    item.AppendChild(caption);
                    item.AppendChild(number);
                    item.AppendChild(unitname);
                    item.AppendChild(unitcode);

                    decryptdata.AppendChild(item);
                }
                catch (Exception) {

                }
            }
        }
        else
        {
            return decryptdata;
        }

        return decryptdata;

    }
        /// <summary>
        /// The element is created by the shared xmlDoc, so it can be appended anywhere in that
        /// document.
        /// </summary>
        private XmlNode CreateNode(string NodeName, string nodeValue)
    {
        XmlNode xNode = xmlDoc.CreateElement(NodeName);
        // Null or empty values leave the element with no text, which saves as an empty element.
        if (!string.IsNullOrEmpty(nodeValue))
        {
            // InnerText escapes markup characters, so values with < or & stay valid XML.
            xNode.InnerText = nodeValue;
        }
        return xNode;
    }


        /// <summary>
        /// execute opens the connection itself, and opening an already open OleDbConnection throws
        /// InvalidOperationException, so a caller must not call this before execute.
        /// </summary>
        public void ConnOpen()
        {
            conn.Open();
        }
        /// <summary>
        /// Closing an already closed connection does nothing.
        /// </summary>
        public void ConnClose() {
            conn.Close();
        }
        //sql 插入语句 paras 参数列表
        private int Insert(String sql, OleDbParameter[] paras) {
            // Returns the number of affected rows, or 0 on any exception, so a failure and a
            // statement that touched no rows look the same.
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, conn);
                // OleDb binds parameters by position, so the array order must match the order of
                // the ? placeholders in the SQL.
                for (int i = 0; i < paras.Length; i++)
                {
                    cmd.Parameters.Add(paras[i]);
                }
                return cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {
                return 0;
            }
        }

        private DataSet SelectInDataSet(String sql) {
            // Runs on the shared connection. Fill leaves an open connection open, so execute's
            // single ConnOpen serves every query in the loop.
            OleDbCommand cmd = new OleDbCommand(sql, conn);
            DataSet ds = new DataSet();
            IDataAdapter adapter = new OleDbDataAdapter(cmd);
            adapter.Fill(ds);
            return ds;
        }
    }
}
