using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using PatentReport.BLL;
using PatentReport.Model;
using PatentReport.Utility;
using Patents = PatentReport.Model.Patents;

namespace PatentReport.Main
{
    partial class frmexcel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private Button btn_export;
        private Button btn_import;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_export = new System.Windows.Forms.Button();
            this.btn_import = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_export
            // 
            this.btn_export.AutoSize = true;
            this.btn_export.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_export.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_export.FlatAppearance.BorderSize = 0;
            this.btn_export.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_export.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_export.ForeColor = System.Drawing.Color.White;
            this.btn_export.Location = new System.Drawing.Point(25, 22);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(79, 29);
            this.btn_export.TabIndex = 42;
            this.btn_export.Text = "导出";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // btn_import
            // 
            this.btn_import.AutoSize = true;
            this.btn_import.BackgroundImage = global::PatentReport.Main.Properties.Resources.button2;
            this.btn_import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_import.FlatAppearance.BorderSize = 0;
            this.btn_import.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_import.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_import.ForeColor = System.Drawing.Color.White;
            this.btn_import.Location = new System.Drawing.Point(153, 22);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(79, 29);
            this.btn_import.TabIndex = 43;
            this.btn_import.Text = "导入";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // frmexcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(238)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(271, 70);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.btn_export);
            this.Name = "frmexcel";
            this.ShowIcon = false;
            this.Text = "导入导出Excel";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        string excelExportLog = Application.StartupPath + @"\excellog.txt";

        public frmexcel()
        {
            InitializeComponent();
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("select ");
                sb.Append("ID as 序号,");
                sb.Append("patentname as 专利名称,");
                sb.Append("patentno as 专利号,");
                sb.Append("applicant as 申请（专利权）人,");
                sb.Append("inventor as 发明人,");
                sb.Append("(select dictname from dictionary where dictno=int(iif(applytype='','0',applytype))) as 申请类型,");
                sb.Append("(select dictname from dictionary where dictno=int(iif(patenttype='','0',patenttype))) as 专利类别,");
                sb.Append("(select statename from country where code=patents.statename) as 国别组织,");
                sb.Append("applydate as 申请日期,");
                sb.Append("accreditdate as 授权日期,");
                sb.Append("enddate as 终止日期,");
                sb.Append("(select dictname from dictionary where dictno=int(iif(LEGALSTATUS=0,0,LEGALSTATUS))) as 法律状态,");
                sb.Append("LEGALDATE as 法律状态变更日期 ,");
                sb.Append("APPTECHNOLOGY as 应用技术领域（技术类）,");
                sb.Append("(select name from classify where code=int(iif(projectbackground='','0',projectbackground))) as 项目背景,");
                sb.Append("projectdepartment as 立项部门,");
                sb.Append("projectno as 项目编号,");
                sb.Append("projectname as 项目名称,");
                sb.Append("APPPRODUCT as 应用技术领域（产品类）,");
                sb.Append("PRODUCTNAME as 应用型号产品名称,");
                sb.Append("APPCHILDCLASSNAME as 应用分系统名称,");
                sb.Append("COMPONENT as 元器件及配套材料名称,");
                sb.Append("MAINSORTNO as 主分类号,");
                sb.Append("SUBSORTNO as 副分类号,");
                sb.Append("COAPPLICANT as 联合申请人,");
                sb.Append("PRIORITY as 优先权,");
                sb.Append("AGENCY as 代理机构,");
                sb.Append("BULLETINNO as 公开（公告）号,");
                sb.Append("CAPTION as 说明,");
                sb.Append("cstr(plevel) as 密级,");
                sb.Append("LEGALCODE as 法人代码");
                sb.Append(" from patents");
                BLLFactory bllFactory = new BLLFactory();
                var dsPatent = bllFactory.PatentsBll.SelectInDataSet(sb.ToString());
                var dsClass = bllFactory.DictionaryBll.SelectInDataSet("select * from Classify");
                foreach (DataRow dr in dsPatent.Tables[0].Rows)
	            {
                    if(dr["应用技术领域（技术类）"] != null)
                    {
                        string strName = "", sep = "";
                        string[] arrCode = dr["应用技术领域（技术类）"].ToString().Split(',');
                        for (int i = 0; i < arrCode.Length; i++)
                        {
                            var dr1 = dsClass.Tables[0].Select("CODE='" + arrCode[i] + "'");
                            if (dr1.Length > 0)
                            {
                                strName += sep + dr1[0]["NAME"];
                                sep = ",";
                            }
                        }
                        dr["应用技术领域（技术类）"] = strName;
                    }
                    if (dr["应用技术领域（产品类）"] != null)
                    {
                        string strName = "", sep = "";
                        string[] arrCode = dr["应用技术领域（产品类）"].ToString().Split(',');
                        for (int i = 0; i < arrCode.Length; i++)
                        {
                            var dr1 = dsClass.Tables[0].Select("CODE='" + arrCode[i] + "'");
                            if (dr1.Length > 0)
                            {
                                strName += sep + dr1[0]["NAME"];
                                sep = ",";
                            }
                        }
                        dr["应用技术领域（产品类）"] = strName;
                    }
                    if (dr["密级"] != null)
                    {
                        switch (dr["密级"].ToString())
                        {
                            case "0":
                                dr["密级"] = "机密";
                                continue;
                            case "1":
                                dr["密级"] = "秘密";
                                continue;
                            case "2":
                                dr["密级"] = "内部";
                                continue;
                            case "3":
                                dr["密级"] = "公开";
                                continue;
                            default:
                                dr["密级"] = "";
                                continue;
                        }
                    }
                }
                
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "Excel 97-2003工作簿(*.xls)|*.xls";
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    ExcelNpoiHelper.ExportDTtoExcel(dsPatent.Tables[0], "", saveDialog.FileName);
                    MessageBox.Show("导出成功");
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void WriteLog(string file,string str)
        {
            using (StreamWriter sw = new StreamWriter(@file, true, Encoding.UTF8))
            {
                sw.WriteLine(str);
                sw.Close();
                sw.Dispose();
            }
        }

        bool checkDate(string s)
        {
            DateTime dt;
            return DateTime.TryParse(s, out dt);
        }

        private void btn_import_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.Multiselect = false;
                openDialog.Title = "请选择要导入的Excel文件";
                openDialog.Filter = "Excel 97-2003工作簿(*.xls)|*.xls";
                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    if (File.Exists(excelExportLog))
                    {
                        File.Delete(excelExportLog);
                    }
                    string sPath = openDialog.FileName;
                    DataSet ds = new DataSet();
                    ds.Tables.Add(ExcelNpoiHelper.ImportExcelAllToDt(sPath));
                    BLLFactory bllFactory = new BLLFactory();
                    var dsClass = bllFactory.ClassifyBll.SelectInDataSet("select * from Classify");
                    var dsDict = bllFactory.DictionaryBll.SelectInDataSet("select * from Dictionary");
                    var dsCountry = bllFactory.CountryBll.SelectInDataSet("select * from Country");
                    if (ds.Tables[0].Rows.Count>0)
                    {
                        int rowTotal = ds.Tables[0].Rows.Count;
                        int successCount = 0;
                        int errCount = 0;
                        int existCounr = 0;
                        Patents patObj;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            try
                            {
                                patObj = new Patents();
                                patObj.PATENTNAME = dr["专利名称"].ToString();
                                switch (dr["密级"].ToString())
                                {
                                    case "机密":
                                        patObj.PLEVEL = 0;
                                        break;
                                    case "秘密":
                                        patObj.PLEVEL = 1;
                                        break;
                                    case "内部":
                                        patObj.PLEVEL = 2;
                                        break;
                                    case "公开":
                                        patObj.PLEVEL = 3;
                                        break;
                                    default:
                                        patObj.PLEVEL = 0;
                                        break;
                                }
                                var aa = dsDict.Tables[0].Select("DICTNAME='" + dr["申请类型"].ToString().Replace("'", "''") + "'");
                                if (aa.Length > 0)
                                {
                                    patObj.APPLYTYPE = aa[0]["DICTNO"].ToString();
                                }
                                else
                                {
                                    patObj.APPLYTYPE = "";
                                }
                                aa = dsDict.Tables[0].Select("DICTNAME='" + dr["专利类别"].ToString().Replace("'", "''") + "'");
                                if (aa.Length > 0)
                                {
                                    patObj.PATENTTYPE = aa[0]["DICTNO"].ToString();
                                }
                                else
                                {
                                    patObj.PATENTTYPE = "";
                                }
                                patObj.PATENTNO = dr["专利号"].ToString();
                                aa = dsCountry.Tables[0].Select("statename='" + dr["国别组织"].ToString().Replace("'", "''") + "'");
                                if (aa.Length > 0)
                                {
                                    patObj.STATENAME = aa[0]["code"].ToString();
                                }
                                else
                                {
                                    patObj.STATENAME = "";
                                }
                                if (checkDate(dr["申请日期"].ToString()))
                                {
                                    patObj.APPLYDATE = Convert.ToDateTime(dr["申请日期"].ToString());
                                }
                                if (checkDate(dr["授权日期"].ToString()))
                                {
                                    patObj.ACCREDITDATE = Convert.ToDateTime(dr["授权日期"].ToString());
                                }
                                if (checkDate(dr["终止日期"].ToString()))
                                {
                                    patObj.ENDDATE = Convert.ToDateTime(dr["终止日期"].ToString());
                                }
                                patObj.APPLICANT = dr["申请（专利权）人"].ToString();
                                patObj.INVENTOR = dr["发明人"].ToString();
                                aa = dsClass.Tables[0].Select("NAME='" + dr["项目背景"].ToString().Replace("'", "''") + "'");
                                if (aa.Length > 0)
                                {
                                    if (aa.Length > 0)
                                    {
                                        patObj.PROJECTBACKGROUND = aa[0]["CODE"].ToString();
                                    }
                                }
                                else
                                {
                                    patObj.PROJECTBACKGROUND = "";
                                }
                                patObj.PROJECTDEPARTMENT = dr["立项部门"].ToString();
                                patObj.PROJECTNO = dr["项目编号"].ToString();
                                patObj.PROJECTNAME = dr["项目名称"].ToString();
                                if (dr["应用技术领域（技术类）"] != null)
                                {
                                    string strName = "", sep = "";
                                    string[] arrCode = dr["应用技术领域（技术类）"].ToString().Split(',');
                                    for (int i = 0; i < arrCode.Length; i++)
                                    {
                                        aa = dsClass.Tables[0].Select("NAME='" + arrCode[i].Replace("'", "''") + "'");
                                        if (aa.Length > 0)
                                        {
                                            strName += sep + aa[0]["CODE"];
                                            sep = ",";
                                        }
                                    }
                                    patObj.APPTECHNOLOGY = strName;
                                }
                                else
                                {
                                    patObj.APPTECHNOLOGY = "";
                                }
                                if (dr["应用技术领域（产品类）"] != null)
                                {
                                    string strName = "", sep = "";
                                    string[] arrCode = dr["应用技术领域（产品类）"].ToString().Split(',');
                                    for (int i = 0; i < arrCode.Length; i++)
                                    {
                                        aa = dsClass.Tables[0].Select("NAME='" + arrCode[i].Replace("'", "''") + "'");
                                        if (aa.Length > 0)
                                        {
                                            strName += sep + aa[0]["CODE"]; 
                                            sep = ",";
                                        }
                                    }
                                    patObj.APPPRODUCT = strName;
                                }
                                else
                                {
                                    patObj.APPPRODUCT = "";
                                }
                                patObj.PRODUCTNAME = dr["应用型号产品名称"].ToString();
                                patObj.APPCHILDCLASSNAME = dr["应用分系统名称"].ToString();
                                patObj.COMPONENT = dr["元器件及配套材料名称"].ToString();
                                aa = dsDict.Tables[0].Select("DICTNAME='" + dr["法律状态"].ToString().Replace("'", "''") + "'");
                                if (aa.Length > 0)
                                {
                                    patObj.LEGALSTATUS = Convert.ToInt32(aa[0]["DICTNO"].ToString());
                                }
                                else
                                {
                                    patObj.LEGALSTATUS = 0;
                                }
                                if (checkDate(dr["法律状态变更日期"].ToString()))
                                {
                                    patObj.LEGALDATE = Convert.ToDateTime(dr["法律状态变更日期"].ToString());
                                }
                                patObj.MAINSORTNO = dr["主分类号"].ToString();
                                patObj.SUBSORTNO = dr["副分类号"].ToString();
                                patObj.COAPPLICANT = dr["联合申请人"].ToString();
                                patObj.PRIORITY = dr["优先权"].ToString();
                                patObj.AGENCY = dr["代理机构"].ToString();
                                patObj.BULLETINNO = dr["公开（公告）号"].ToString();
                                patObj.CAPTION = dr["说明"].ToString();
                                patObj.LEGALCODE = dr["法人代码"].ToString();

                                patObj.PGUID = Guid.NewGuid();
                                patObj.CHECKSTATE = 0;
                                patObj.CUSTOMIZEDDATA = "";
                                var pp = bllFactory.PatentsBll.SelectByObject("select * from patents where patentno='" + patObj.PATENTNO.Replace("'", "''") + "'");
                                if (pp == null)
                                {
                                    var res = bllFactory.PatentsBll.Add(patObj);
                                    if (res > 0)
                                    {
                                        successCount++;
                                    }
                                    else
                                    {
                                        errCount++;
                                        WriteLog(excelExportLog, "导入失败，数据库存储失败；专利号：" + patObj.PATENTNO);
                                    }
                                }
                                else
                                {
                                    WriteLog(excelExportLog, "导入失败，系统已存在；专利号：" + patObj.PATENTNO);
                                    existCounr++;
                                }
                                
                            }
                            catch (Exception ex)
                            {
                                errCount++;
                                WriteLog(excelExportLog, "导入失败，系统异常;"+ex.Message);
                            }
                        }
                        MessageBox.Show(string.Format("导入完成，成功{0}条，失败{1}条，已存在{2}",successCount,errCount,existCounr));
                        if (File.Exists(excelExportLog))
                        {
                            Process.Start(excelExportLog);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
    }
}
