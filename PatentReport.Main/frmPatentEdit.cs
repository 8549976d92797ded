/*
 * Shows one patent record in the form's controls, validates the required fields and saves the
 * record through the BLLFactory business objects, together with its first legal-status row and its
 * attachment files. The object constructors chain to the parameterless one, so the lists and trees
 * exist before SetModel fills them. The fields source, isNew and objUnit decide what GetModel
 * builds. On save, the Patents row is added or updated first, then the Laws row with status
 * 10080001 is added or re-dated, and last SaveAttachments rebuilds the attachment rows and folder
 * from listView1, whose item Tags hold full file paths.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using PatentReport.Utility;
using Attachments = PatentReport.Model.Attachments;
using Laws = PatentReport.Model.Laws;
using Organizationals = PatentReport.Model.Organizationals;
using Patents = PatentReport.Model.Patents;

namespace PatentReport.Main
{
    /// <summary>
    /// 专利信息登记：新建、修改，或把已有专利复制为新专利；附件存放在 程序目录\Patents\专利PGUID
    /// </summary>
    public partial class frmPatentEdit : Form
    {
        /// <summary>
        /// 新专利所属单位（为空时复制的专利留在原单位，新建的专利属于当前单位）
        /// </summary>
        public Organizationals objUnit;
        /// <summary>
        /// 打开的专利（新建时为空）
        /// </summary>
        private Patents source = null;
        /// <summary>
        /// 是否保存为新专利（新建、复制）
        /// </summary>
        private bool isNew = true;
        /// <summary>
        /// 未填日期在库中记为 1899-12-30
        /// </summary>
        private static readonly DateTime NoDate = new DateTime(1899, 12, 30);
        /// <summary>
        /// Backing cache for ds. It is filled on the first AddTree call and then reused for the
        /// life of the form.
        /// </summary>
        private DataSet _ds = null;

        public frmPatentEdit()
        {
            InitializeComponent();
            pub.InitializeStateName(Enums.DicType.专利申请类型, cboAPPLYTYPE);
            pub.InitializeStateName(Enums.DicType.专利类型, cboPATENTTYPE);
            pub.InitialzeLawstatus(false, cboLEGALSTATUS);
            // Default legal status for a blank form. GetModel and btn_save_Click use the same code
            // for a new patent's first status.
            cboLEGALSTATUS.SelectedValue = "10080001";
            BLLFactory f = new BLLFactory();
            InitCountry.AddCountryTree(f.CountryBll.SelectInDataSet("select ID,statename,code,pcode from Country"), 0, null, uctcbSTATENAME);
            // Each tree is built from its root level: with pNode null, the parentCode argument is
            // not used in the filter.
            AddTree(0, null, uctcbPROJECTBACKGROUND, "专利项目背景");
            AddTree(0, null, uctcbAPPTECHNOLOGY, "专利应用技术领域技术类");
            AddTree(0, null, uctcbAPPPRODUCT, "专利应用技术领域产品类");
        }

        /// <summary>
        /// 修改专利
        /// </summary>
        public frmPatentEdit(object obj)
            : this(obj, false)
        {
        }

        /// <summary>
        /// 打开专利；copy 为 true 时保存为新专利（新 PGUID，法律状态从申请开始）
        /// </summary>
        public frmPatentEdit(object obj, bool copy)
            : this()
        {
            // A non-Patents obj throws InvalidCastException here. A null obj passes the cast but
            // fails inside SetModel.
            source = (Patents)obj;
            // With copy true, GetModel creates a new PGUID. source is still kept, so the copy can
            // inherit its unit and attachments.
            isNew = copy;
            // Also lists source's attachments with absolute paths, so a copied patent gets its own
            // copies of those files when saved.
            SetModel(source);
            if (copy)
            {
                this.Text = "专利信息登记（复制为新专利）";
                // SetModel has already set the status from source, so a copy is put back to the
                // application status.
                cboLEGALSTATUS.SelectedValue = "10080001";
            }
            else
            {
                btn_save.Text = "修改";
            }
        }

        /// <summary>
        /// 当前版本的技术分类
        /// </summary>
        private DataSet ds
        {
            get
            {
                // The query runs once per form. Classification changes made after that are not
                // seen until the form is opened again.
                if (_ds == null)
                {
                    _ds = new BLLFactory().ClassifyBll.SelectInDataSet("select * from Classify where VERSIONID=(SELECT ID FROM ClassifyVersion WHERE OPENFLAG=1)");
                }
                return _ds;
            }
        }

        /// <summary>
        /// 按类型加载分类树：顶级为 ROOTFLAG=0 的行，下级为 ROOTFLAG=1 且 PCODE 为上级 CODE 的行
        /// </summary>
        private void AddTree(int parentCode, TreeNode pNode, ucTreeComboBox tv, string type)
        {
            DataView dv = new DataView(ds.Tables[0]);
            // The root call selects ROOTFLAG=0 rows of the given TYPENAME. Deeper calls select
            // ROOTFLAG=1 rows whose PCODE equals the parent's CODE. For example, a root row with
            // CODE 5 leads to AddTree(5, node, ...), which selects rows with ROOTFLAG=1 and
            // PCODE=5.
            dv.RowFilter = pNode == null ? "[ROOTFLAG]=0 and [TYPENAME]='" + type + "'" : "[ROOTFLAG]=1 and [PCODE]=" + parentCode + " and [TYPENAME]='" + type + "'";
            foreach (DataRowView drv in dv)
            {
                TreeNode node = new TreeNode(drv["NAME"].ToString());
                node.Tag = drv["CODE"].ToString();
                if (pNode == null)
                {
                    tv.Nodes.Add(node);
                }
                else
                {
                    pNode.Nodes.Add(node);
                }
                // 自己为上级的行不再向下加载
                if (pNode == null || drv["CODE"].ToString() != drv["PCODE"].ToString())
                {
                    // Convert.ToInt32 requires CODE to be numeric, because it becomes the next
                    // level's PCODE filter value.
                    AddTree(Convert.ToInt32(drv["CODE"]), node, tv, type);
                }
            }
        }

        /// <summary>
        /// 下拉树显示已存的代码（逗号分隔）及其名称；打开下拉时按 Tag 勾选或选中
        /// </summary>
        private static void SetTree(ucTreeComboBox tree, string codes, Dictionary<string, string> names)
        {
            if (string.IsNullOrEmpty(codes))
            {
                // A null or empty value leaves Tag and Text unchanged, so TreeCodes later returns
                // whatever Tag held, normally nothing.
                return;
            }
            List<string> list = new List<string>();
            foreach (string code in codes.Split(','))
            {
                string name;
                // Codes missing from the dictionary are shown as they are. For example, codes
                // "12,99" with names {12:"A"} give the Text "A,99".
                list.Add(names.TryGetValue(code, out name) ? name : code);
            }
            // Tag keeps the raw code list for TreeCodes to save, while Text shows the names.
            tree.Tag = codes;
            tree.Text = string.Join(",", list.ToArray());
        }

        private static string TreeCodes(ucTreeComboBox tree)
        {
            // No Tag means nothing was chosen, and an empty string is stored.
            return tree.Tag == null ? "" : tree.Tag.ToString();
        }

        private void SetModel(Patents model)
        {
            txtPATENTNAME.Text = model.PATENTNAME;
            txtPATENTNO.Text = model.PATENTNO;
            // The no-date value has year 1899, so the picker keeps its initial value, and GetModel
            // will save that value as APPLYDATE.
            if (model.APPLYDATE.Year > 1899)
            {
                dtpAPPLYDATE.Value = model.APPLYDATE;
            }
            // A null value becomes "", which matches no item and leaves nothing selected.
            cboAPPLYTYPE.SelectedValue = model.APPLYTYPE ?? "";
            cboPATENTTYPE.SelectedValue = model.PATENTTYPE ?? "";
            // LEGALSTATUS is numeric, and the combo's values are strings.
            cboLEGALSTATUS.SelectedValue = model.LEGALSTATUS.ToString();
            SetTree(uctcbSTATENAME, model.STATENAME, pub.GETSTATENAME());
            Dictionary<string, string> tech = pub.GETTECHNOLOGY();
            SetTree(uctcbPROJECTBACKGROUND, model.PROJECTBACKGROUND, tech);
            SetTree(uctcbAPPTECHNOLOGY, model.APPTECHNOLOGY, tech);
            SetTree(uctcbAPPPRODUCT, model.APPPRODUCT, tech);
            txtAPPLICANT.Text = model.APPLICANT;
            txtINVENTOR.Text = model.INVENTOR;
            txtCOAPPLICANT.Text = model.COAPPLICANT;
            txtAGENCY.Text = model.AGENCY;
            txtMAINSORTNO.Text = model.MAINSORTNO;
            txtSUBSORTNO.Text = model.SUBSORTNO;
            txtPRIORITY.Text = model.PRIORITY;
            txtBULLETINNO.Text = model.BULLETINNO;
            // A PLEVEL outside 0 to 3 clears the selection, and Valid then reports the security
            // level as missing.
            cboPLEVEL.SelectedIndex = model.PLEVEL >= 0 && model.PLEVEL <= 3 ? model.PLEVEL : -1;
            txtCAPTION.Text = model.CAPTION;
            txtPROJECTDEPARTMENT.Text = model.PROJECTDEPARTMENT;
            txtPROJECTNAME.Text = model.PROJECTNAME;
            txtPROJECTNO.Text = model.PROJECTNO;
            txtPRODUCTNAME.Text = model.PRODUCTNAME;
            txtAPPCHILDCLASSNAME.Text = model.APPCHILDCLASSNAME;
            txtCOMPONENT.Text = model.COMPONENT;
            txtCUSTOMIZEDDATA.Text = model.CUSTOMIZEDDATA;
            txtoldSummary.Text = model.oldSummary;
            // The PGUID is placed in the SQL text as a braced GUID literal.
            IList<Attachments> list = new BLLFactory().AttachmentsBll.SelectIn("select * from Attachments where PGUID={" + model.PGUID + "}");
            if (list != null)
            {
                foreach (Attachments item in list)
                {
                    // Stored paths are relative to the program folder. Combining them with the
                    // base folder makes these Tags absolute like freshly uploaded files, so
                    // SaveAttachments treats both kinds the same.
                    listView1.Items.Add(FileName(item.FILEPATH)).Tag = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, item.FILEPATH);
                }
            }
        }

        /// <summary>
        /// 路径中的文件名（库中的路径以 \ 分隔）
        /// </summary>
        private static string FileName(string path)
        {
            // With no separator, LastIndexOfAny returns -1 and the whole string is kept.
            // "Patents\x\a.pdf" gives "a.pdf".
            return path.Substring(path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }

        private Patents GetModel()
        {
            Patents model = new Patents();
            model.PATENTNAME = txtPATENTNAME.Text.Trim();
            model.PATENTNO = txtPATENTNO.Text.Trim();
            // Only the date part is saved.
            model.APPLYDATE = dtpAPPLYDATE.Value.Date;
            // An empty selection gives "", because Convert.ToString(null) returns an empty string.
            model.APPLYTYPE = Convert.ToString(cboAPPLYTYPE.SelectedValue);
            model.PATENTTYPE = Convert.ToString(cboPATENTTYPE.SelectedValue);
            model.STATENAME = TreeCodes(uctcbSTATENAME);
            model.APPLICANT = txtAPPLICANT.Text.Trim();
            model.INVENTOR = txtINVENTOR.Text.Trim();
            model.COAPPLICANT = txtCOAPPLICANT.Text.Trim();
            model.AGENCY = txtAGENCY.Text.Trim();
            model.MAINSORTNO = txtMAINSORTNO.Text.Trim();
            model.SUBSORTNO = txtSUBSORTNO.Text.Trim();
            model.PRIORITY = txtPRIORITY.Text.Trim();
            model.BULLETINNO = txtBULLETINNO.Text.Trim();
            // 密级的项序即 PLEVEL：机密0 秘密1 内部2 公开3
            model.PLEVEL = cboPLEVEL.SelectedIndex;
            model.CAPTION = txtCAPTION.Text.Trim();
            model.PROJECTBACKGROUND = TreeCodes(uctcbPROJECTBACKGROUND);
            model.PROJECTDEPARTMENT = txtPROJECTDEPARTMENT.Text.Trim();
            model.PROJECTNAME = txtPROJECTNAME.Text.Trim();
            model.PROJECTNO = txtPROJECTNO.Text.Trim();
            model.APPTECHNOLOGY = TreeCodes(uctcbAPPTECHNOLOGY);
            model.APPPRODUCT = TreeCodes(uctcbAPPPRODUCT);
            model.PRODUCTNAME = txtPRODUCTNAME.Text.Trim();
            model.APPCHILDCLASSNAME = txtAPPCHILDCLASSNAME.Text.Trim();
            model.COMPONENT = txtCOMPONENT.Text.Trim();
            model.CUSTOMIZEDDATA = txtCUSTOMIZEDDATA.Text.Trim();
            // The summary is stored untrimmed, unlike the other text fields.
            model.oldSummary = txtoldSummary.Text;
            // 保存后需重新审核
            model.CHECKSTATE = (int)Enums.CheckState.未审核;
            model.LASTMODIFYDATE = DateTime.Now;
            // On edit, only identity, unit and export fields come from source. The legal-status
            // combo is never read back here.
            if (!isNew)
            {
                model.ID = source.ID;
                model.PGUID = source.PGUID;
                model.LEGALCODE = source.LEGALCODE;
                model.EXPORTSTATUS = source.EXPORTSTATUS;
                return model;
            }
            // Both new and copied patents get a fresh PGUID, which also names their attachment
            // folder.
            model.PGUID = Guid.NewGuid();
            // 新专利从“申请”开始，其后的法律状态由“法律状态”窗口登记
            model.LEGALSTATUS = 10080001;
            model.LEGALDATE = model.APPLYDATE;
            model.ACCREDITDATE = NoDate;
            model.ENDDATE = NoDate;
            // Unit precedence: objUnit first, then the unit of the copied source, otherwise the
            // current organization.
            if (objUnit != null)
            {
                model.LEGALCODE = objUnit.LEGALCODE;
                model.UNITNAME = objUnit.UNITFULLNAME;
            }
            else if (source != null)
            {
                model.LEGALCODE = source.LEGALCODE;
                model.UNITNAME = source.UNITNAME;
            }
            else
            {
                model.LEGALCODE = pub.CurrentOrganizationals.LEGALCODE;
                model.UNITNAME = pub.CurrentOrganizationals.UNITFULLNAME;
            }
            // The creator and operation date are set only when a record is created.
            model.USERID = pub.CurrentUser.ID;
            model.USERNAME = pub.CurrentUser.USERNAME;
            model.OPRDATE = DateTime.Now;
            return model;
        }

        /// <summary>
        /// 必填项校验
        /// </summary>
        private bool Valid()
        {
            // Clears marks from the previous attempt so that corrected fields stop showing errors.
            errorProvider1.Clear();
            bool result = true;
            Control[] required = { txtPATENTNAME, txtPATENTNO, cboAPPLYTYPE, cboPATENTTYPE, txtAPPLICANT, txtINVENTOR, cboPLEVEL };
            string[] names = { "专利名称", "专利号", "申请类型", "专利类型", "申请(专利权)人", "发明人", "密级" };
            for (int i = 0; i < required.Length; i++)
            {
                ComboBox cbo = required[i] as ComboBox;
                // Combos count as filled when an item is selected, and other controls when their
                // trimmed Text is not empty. The loop does not stop early, so every missing field
                // is marked.
                if (cbo != null ? cbo.SelectedIndex < 0 : required[i].Text.Trim() == "")
                {
                    errorProvider1.SetError(required[i], "请填写" + names[i]);
                    result = false;
                }
            }
            return result;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Valid())
                {
                    return;
                }
                BLLFactory f = new BLLFactory();
                Patents model = GetModel();
                if (isNew)
                {
                    // A result of 0 or less is treated as failure, so the Laws row and attachments
                    // are not written.
                    if (f.PatentsBll.Add(model) <= 0)
                    {
                        MessageBox.Show("保存失败");
                        return;
                    }
                    // 申请日即第一条法律状态
                    Laws law = new Laws();
                    law.LAWSTATUS = 10080001;
                    law.CHANGEDATE = model.APPLYDATE;
                    law.DESCRIPTION = "";
                    law.USERID = model.USERID;
                    law.PGUID = model.PGUID;
                    f.LawsBll.Add(law);
                }
                else
                {
                    if (f.PatentsBll.Update(model) <= 0)
                    {
                        MessageBox.Show("保存失败");
                        return;
                    }
                    // Keeps the date of the application-status Laws row in step with an edited
                    // APPLYDATE. OleDb binds parameters by position, so the list order must match
                    // the order of the placeholders.
                    List<IDataParameter> list = new List<IDataParameter>();
                    list.Add(new OleDbParameter("@CHANGEDATE", OleDbType.Date) { Value = model.APPLYDATE });
                    list.Add(new OleDbParameter("@PGUID", OleDbType.Guid) { Value = model.PGUID });
                    f.LawsBll.Update("update Laws set CHANGEDATE=@CHANGEDATE where PGUID=@PGUID and LAWSTATUS=10080001", list);
                }
                // Runs after the patent row is written. If file copying throws, the catch reports
                // failure even though the patent row is already saved.
                SaveAttachments(model.PGUID);
                MessageBox.Show("保存成功");
                // Setting DialogResult closes a modal form and returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so a modal caller receives Cancel.
            this.Close();
        }

        private void btn_upload_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            dialog.Title = "请选择文件";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string file in dialog.FileNames)
                {
                    // Tag holds the full source path, which SaveAttachments copies from.
                    listView1.Items.Add(Path.GetFileName(file)).Tag = file;
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择删除项");
                return;
            }
            // 只从列表移除，保存时按列表重建附件
            if (MessageBox.Show("是否确认删除？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    listView1.Items.Remove(item);
                }
            }
        }

        /// <summary>
        /// 按列表重建专利的附件：文件先复制到 tempfile\PGUID，再替换 Patents\PGUID；附件行按列表重写
        /// </summary>
        private void SaveAttachments(Guid guid)
        {
            BLLFactory f = new BLLFactory();
            string temp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tempfile\\" + guid);
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Patents\\" + guid);
            if (Directory.Exists(temp))
            {
                // Clears leftovers from an earlier save of the same patent.
                Directory.Delete(temp, true);
            }
            Directory.CreateDirectory(temp);
            List<IDataParameter> list = new List<IDataParameter>();
            list.Add(new OleDbParameter("@PGUID", OleDbType.Guid) { Value = guid });
            // All attachment rows are deleted and then rewritten from the list, so removed items
            // disappear and kept ones are added again.
            f.AttachmentsBll.Delete("delete from Attachments where PGUID=@PGUID", list);
            foreach (ListViewItem item in listView1.Items)
            {
                string fileName = FileName(item.Tag.ToString());
                // Existing attachments are read from the current Patents folder, which still
                // exists at this point. This is why the copies go to temp before that folder is
                // deleted. Two items with the same file name land on one temp file, the later one
                // overwriting the first, but each still gets its own row.
                File.Copy(item.Tag.ToString(), temp + "\\" + fileName, true);
                Attachments model = new Attachments();
                model.FILEPATH = "Patents\\" + guid + "\\" + fileName;
                // The attachment type is the file name without its extension.
                model.ATTACHMENTTYPE = Path.GetFileNameWithoutExtension(fileName);
                model.USERID = pub.CurrentUser.ID;
                model.PGUID = guid;
                f.AttachmentsBll.Add(model);
            }
            if (Directory.Exists(dir))
            {
                // The old folder is removed only after every copy has succeeded. The rebuilt temp
                // folder then takes its place.
                Directory.Delete(dir, true);
            }
            pub.MoveDir(temp, dir);
        }
    }
}
