/*
 * Moves organization-unit records between XML files and the database. Write serializes a list into
 * a ReportedData file with one Organizational element per unit. Read parses such a file back into
 * models using the same element names, and Export inserts models through the BLL layer, skipping
 * legal codes already stored. Write and Read share one XmlDocument: Read's Load replaces its
 * content, and Write clears it again before saving. Write and Export raise a progress event per
 * record, but only Write raises the summary event.
 */
using PatentReport.BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Xml;

namespace PatentReport.XML
{
    public class Organizational
    {
        public delegate void ValueChangedEventHandler(object sender, ValueEventArgs e);
        /// <summary>
        /// Raised once per record by Write and by Export, counting from 1 in each call.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;
        protected void OnValueChanged(ValueEventArgs e)
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, e);
            }
        }
        public delegate void ExportValueChangeEventHandler(object sender, ExportEventArgs e);
        /// <summary>
        /// Raised only by Write, after the file has been saved.
        /// </summary>
        public event ExportValueChangeEventHandler ExportValueChanged;
        protected void OnExportValueChanged(ExportEventArgs e)
        {
            if (ExportValueChanged != null)
            {
                ExportValueChanged(this, e);
            }
        }
        private int successCount = 0;
        private int failCount = 0;
        /// <summary>
        /// Never advanced in this class, so Write always reports 0 here.
        /// </summary>
        private int successCount_fj = 0;
        public Organizational()
        {
            // xmlDoc is still null when this runs, so each instance gets its own document.
            if (xmlDoc == null)
            {
                xmlDoc = new XmlDocument();
            }
        }
        /// <summary>
        /// Shared by Write, CreateNode and Read; nodes must come from this document to be appended
        /// to it.
        /// </summary>
        private XmlDocument xmlDoc = null;

        /// <summary>
        /// Progress values start at 1, so a list of three records raises 1, 2 and 3. A record that
        /// throws counts as failed and is left out of root because it is appended only at the end
        /// of the try.
        /// </summary>
        public void Write(IList<PatentReport.Model.Organizationals> list, string savePath)
        {
            XmlDeclaration xmldecl;
            xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes");
            XmlNode root = CreateNode("ReportedData", "");
            int num = 1;
            successCount = 0; failCount = 0;
            foreach (var model in list)
            {
                try
                {
                    //创建类型为元素的节点
                    XmlNode node = CreateNode("Organizational", "");
                    // Null strings from the model produce empty elements through CreateNode rather
                    // than errors. Read later returns such fields as empty strings, not null.
                    XmlNode legalcode = CreateNode("legalcode", model.LEGALCODE);
                    XmlNode unitcode = CreateNode("unitcode", model.UNITCODE);
                    XmlNode unitfullname = CreateNode("unitfullname", model.UNITFULLNAME);
                    XmlNode unitshortname = CreateNode("unitshortname", model.UNITSHORTNAME);
                    XmlNode department = CreateNode("department", model.DEPARTMENT);
                    // Written with ToString and parsed back by Read with int.Parse.
                    XmlNode order = CreateNode("unitorder", model.UNITORDER.ToString());
                    // HIGHTERUNIT is stored under the element name superiorunit, and Read maps it
                    // back the same way.
                    XmlNode superiorUnit = CreateNode("superiorunit", model.HIGHTERUNIT);
                    XmlNode province = CreateNode("province", model.PROVINCE);
                    XmlNode city = CreateNode("city", model.CITY);
                    XmlNode county = CreateNode("county", model.COUNTY);
                    XmlNode patentdepartment = CreateNode("patentdepartment", model.PATENTDEPARTMENT);
                    XmlNode patentPICnode = CreateNode("patentPIC", model.PATENTDEPARTMENTPERSON);
                    XmlNode plegalcode = CreateNode("plegalcode", model.PLEGALCODE);


                    // The append order sets the child order in the file; Read finds children by
                    // name, so it does not depend on this order.
                    node.AppendChild(legalcode);
                    node.AppendChild(unitcode);
                    node.AppendChild(unitfullname);
                    node.AppendChild(unitshortname);
                    node.AppendChild(department);
                    node.AppendChild(order);
                    node.AppendChild(superiorUnit);
                    node.AppendChild(province);
                    node.AppendChild(city);
                    node.AppendChild(county);
                    node.AppendChild(patentdepartment);
                    node.AppendChild(patentPICnode);
                    node.AppendChild(plegalcode);
                    root.AppendChild(node);
                    successCount++;
                }
                catch (Exception)
                {
                    failCount++;
                }
                finally
                {
                    ValueEventArgs progress = new ValueEventArgs();
                    progress.Value = num++;
                    OnValueChanged(progress);
                }
            }
            ExportEventArgs e = new ExportEventArgs();
            // Tags the summary as a unit export, as IntroPatent tags its own with INTROPATENT, so
            // one listener can tell the kinds apart.
            e.exportType = "UNIT";
            e.successCount = successCount;
            e.failCount = failCount;
            e.successCount_fj = successCount_fj;
            //写入xml文件
            // What an earlier Write or Read left in the document is cleared first.
            xmlDoc.RemoveAll();
            // The declaration is appended before the root because it must be the document's first
            // node.
            xmlDoc.AppendChild(xmldecl);
            xmlDoc.AppendChild(root);
            // The file at savePath is overwritten; the summary event is raised only if this
            // succeeds.
            xmlDoc.Save(savePath);
            OnExportValueChanged(e);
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
            // element.
            if (!string.IsNullOrEmpty(nodeValue))
            {
                node.InnerText = nodeValue;
            }
            return node;
        }

        /// <summary>
        /// Loading replaces whatever the shared document held. Only Organizational elements
        /// directly under a ReportedData root are read, and other content is ignored.
        /// </summary>
        public List<PatentReport.Model.Organizationals> Read(string xmlPath)
        {
            List<PatentReport.Model.Organizationals> list = new List<PatentReport.Model.Organizationals>();
            //读取指定xml文件
            xmlDoc.Load(xmlPath);
            //所有的node
            XmlNodeList nodeList = xmlDoc.SelectNodes("ReportedData/Organizational");
            // A file with no matching elements yields an empty list.
            if (nodeList != null)
            {
                foreach (XmlNode xn in nodeList)
                {
                    list.Add(ReadOrganizationals(xn));
                }

            }
            return list;
        }
        /// <summary>
        /// Each child named here must be present. SelectSingleNode returns null for a missing one,
        /// reading InnerText then throws, and that ends the whole Read. An element written empty
        /// reads back as an empty string.
        /// </summary>
        private PatentReport.Model.Organizationals ReadOrganizationals(XmlNode xn)
        {
            PatentReport.Model.Organizationals model = new Model.Organizationals();

            model.LEGALCODE = xn.SelectSingleNode("legalcode").InnerText;//法人代码
            model.UNITCODE = xn.SelectSingleNode("unitcode").InnerText;//组织机构代码
            model.UNITFULLNAME = xn.SelectSingleNode("unitfullname").InnerText;//组织机构全称
            model.UNITSHORTNAME = xn.SelectSingleNode("unitshortname").InnerText;//组织机构简称
            model.DEPARTMENT = xn.SelectSingleNode("department").InnerText;//工作单位
            // int.Parse throws on empty or non-numeric text, so unitorder needs a numeric value in
            // the file.
            model.UNITORDER = int.Parse(xn.SelectSingleNode("unitorder").InnerText);//单位排序
            model.HIGHTERUNIT = xn.SelectSingleNode("superiorunit").InnerText;//上级单位
            model.PROVINCE = xn.SelectSingleNode("province").InnerText;//省-名称
            model.CITY = xn.SelectSingleNode("city").InnerText;//市-名称
            model.COUNTY = xn.SelectSingleNode("county").InnerText;//县-名称
            model.PATENTDEPARTMENT = xn.SelectSingleNode("patentdepartment").InnerText;//专利工作办公室名称
            model.PATENTDEPARTMENTPERSON = xn.SelectSingleNode("patentPIC").InnerText;//负责人
            model.PLEGALCODE = xn.SelectSingleNode("plegalcode").InnerText;//上级法人代码

            return model;
        }

        /// <summary>
        /// Inserts units whose legal code is not yet stored and skips the rest. A record that
        /// throws ends the call with that exception, for the caller to show. Only progress events
        /// are raised, no ExportValueChanged.
        /// </summary>
        public void Export(List<PatentReport.Model.Organizationals> list)
        {
            // Legal code of the stored unit whose parent code is -1; imported units with that same
            // parent code are placed under it below.
            var code = GetCurrentLegalcode();
            PatentReport.BLL.Organizationals organizationals = new Organizationals();

            int num = 1;
            foreach (var model in list)
            {
                try
                {
                    // For example, an imported unit with PLEGALCODE -1 gets the code found above
                    // as its parent. If that lookup gave null, PLEGALCODE becomes null.
                    if (model.PLEGALCODE == "-1")
                        model.PLEGALCODE = code;
                    // Single quotes in the legal code are doubled so they stay inside the SQL
                    // literal, and a null code is searched as an empty string.
                    var existing = organizationals.SelectIn("select * from organizationals where legalcode='" + (model.LEGALCODE ?? "").Replace("'", "''") + "'");
                    // continue still runs the finally block, so skipped units also raise a
                    // progress event.
                    if (existing != null)
                        continue;
                    // OLE DB binds parameters by position rather than name, so GetParams must list
                    // them in this column order.
                    string sql = "insert into Organizationals(LEGALCODE,UNITCODE,UNITFULLNAME,UNITSHORTNAME,UNITORDER,HIGHTERUNIT,DEPARTMENT,PROVINCE,CITY,COUNTY,PATENTDEPARTMENT,PATENTDEPARTMENTPERSON,USERID,PLEGALCODE) values (@LEGALCODE,@UNITCODE,@UNITFULLNAME,@UNITSHORTNAME,@UNITORDER,@HIGHTERUNIT,@DEPARTMENT,@PROVINCE,@CITY,@COUNTY,@PATENTDEPARTMENT,@PATENTDEPARTMENTPERSON,@USERID,@PLEGALCODE)";
                    organizationals.Insert(sql, GetParams(model));
                }
                catch (Exception)
                {
                    // The rethrow keeps the original exception and stack; the finally block still
                    // raises progress for this record before it leaves the loop.
                    throw;
                }
                finally
                {
                    ValueEventArgs progress = new ValueEventArgs();
                    progress.Value = num++;
                    OnValueChanged(progress);
                }
            }
        }

        private string GetCurrentLegalcode()
        {
            string sql = "select legalcode from organizationals where plegalcode='-1'";
            PatentReport.BLL.Organizationals organizationals = new Organizationals();
            // as string yields null whenever the result is not a string, null included, and Export
            // then uses that null as the parent code.
            return organizationals.Select(sql) as string;
        }
        /// <summary>
        /// Values are placed in the same order as the insert's column list, because OLE DB matches
        /// them by position.
        /// </summary>
        private List<IDataParameter> GetParams(PatentReport.Model.Organizationals model)
        {
            OleDbParameter[] parameters = {
                    new OleDbParameter("@LEGALCODE",OleDbType.VarChar,50),
                    new OleDbParameter("@UNITCODE",OleDbType.VarChar,50),
					new OleDbParameter("@UNITFULLNAME",OleDbType.VarChar,100),
					new OleDbParameter("@UNITSHORTNAME",OleDbType.VarChar,100),
        			new OleDbParameter("@UNITORDER", OleDbType.Integer),
                    new OleDbParameter("@HIGHTERUNIT",OleDbType.VarChar,255),
					new OleDbParameter("@DEPARTMENT",OleDbType.VarChar,100),
                    new OleDbParameter("@PROVINCE",OleDbType.VarChar,20),
					new OleDbParameter("@CITY",OleDbType.VarChar,50),
					new OleDbParameter("@COUNTY",OleDbType.VarChar,50),
					new OleDbParameter("@PATENTDEPARTMENT",OleDbType.VarChar,50),
                    new OleDbParameter("@PATENTDEPARTMENTPERSON",OleDbType.VarChar,50),
					new OleDbParameter("@USERID",OleDbType.Integer,4),
                    new OleDbParameter("@PLEGALCODE",OleDbType.VarChar,255)
            };
            parameters[0].Value = model.LEGALCODE;
            parameters[1].Value = model.UNITCODE;
            parameters[2].Value = model.UNITFULLNAME;
            parameters[3].Value = model.UNITSHORTNAME;
            parameters[4].Value = model.UNITORDER;
            parameters[5].Value = model.HIGHTERUNIT;
            parameters[6].Value = model.DEPARTMENT;
            parameters[7].Value = model.PROVINCE;
            parameters[8].Value = model.CITY;
            parameters[9].Value = model.COUNTY;
            parameters[10].Value = model.PATENTDEPARTMENT;
            parameters[11].Value = model.PATENTDEPARTMENTPERSON;
            // Every unit is inserted with user id 1 rather than a value from the model.
            parameters[12].Value = 1;
            parameters[13].Value = model.PLEGALCODE;
            return new List<IDataParameter>(parameters);
        }
    }
}
