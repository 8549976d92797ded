/*
 * Registers or edits one introduced-patent record. The parameterless constructor opens an empty
 * form for a new record, and the other constructor fills the form from an existing record. When
 * Save is pressed, Valid marks every field that fails its check. GetModel then copies the controls
 * into a record, and the record is passed to Update or Add. The lists must be filled before
 * SetModel runs, because both the combo selections and the country tree lookup need their items
 * already loaded. A caller can set objUnit before saving so that a new record belongs to another
 * unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PatentReport.Utility;
using IntroPatents = PatentReport.Model.IntroPatents;
using Organizationals = PatentReport.Model.Organizationals;

namespace PatentReport.Main
{
    /// <summary>
    /// 引进专利登记页面
    /// </summary>
    public partial class frmIntroPatentEdit : Form
    {
        /// <summary>
        /// 修改的记录，新增时为 null
        /// </summary>
        private object objEdit = null;
        /// <summary>
        /// 新增记录所属单位（Organizationals），为 null 时用当前单位
        /// </summary>
        public object objUnit = null;

        /// <summary>
        /// Add mode: objEdit stays null, so Save runs the duplicate-number check and then Add.
        /// </summary>
        public frmIntroPatentEdit()
        {
            InitializeComponent();
            InitializeList();
        }

        /// <summary>
        /// 修改：obj 为 IntroPatents
        /// </summary>
        public frmIntroPatentEdit(object obj)
        {
            InitializeComponent();
            InitializeList();
            objEdit = obj;
            btn_save.Text = "修改";
            // Runs after InitializeList so the stored codes can match combo items that are already
            // bound.
            SetModel((IntroPatents)obj);
        }

        /// <summary>
        /// 绑定字典下拉框与国别树
        /// </summary>
        private void InitializeList()
        {
            pub.InitializeStateName(Enums.DicType.专利申请类型, cboAPPLYTYPE);
            pub.InitializeStateName(Enums.DicType.专利类型, cboPATENTTYPE);
            pub.InitializeStateName(Enums.DicType.引进类型, cboINTRODUCETYPE);
            pub.InitializeStateName(Enums.DicType.法律状态, cboLAWSTATUS);
            BLLFactory factory = new BLLFactory();
            // SetModel looks up the stored state name in this tree, so the tree must be filled
            // before a record is loaded.
            InitCountry.AddCountryTree(factory.CountryBll.SelectInDataSet("select ID,statename,code,pcode from Country"), 0, null, uctcbSTATENAME);
        }

        private void SetModel(IntroPatents model)
        {
            txtPATENTNAME.Text = model.PATENTNAME;
            txtPATENTNO.Text = model.PATENTNO;
            txtAPPLICANT.Text = model.APPLICANT;
            foreach (TreeNode node in uctcbSTATENAME.Nodes)
            {
                uctcbSTATENAME.ErgodicTreeView(node, model.STATENAME);
            }
            // Codes are set as strings to match the bound values, which GetCode parses back to
            // int.
            cboAPPLYTYPE.SelectedValue = model.APPLYTYPE.ToString();
            cboPATENTTYPE.SelectedValue = model.PATENTTYPE.ToString();
            cboINTRODUCETYPE.SelectedValue = model.INTRODUCETYPE.ToString();
            cboLAWSTATUS.SelectedValue = model.LAWSTATUS.ToString();
            // SetDate leaves a picker unchanged for an unset date, so a DateTime.MinValue that
            // GetDate wrote earlier comes back as an unchecked picker.
            SetDate(dtpAPPLYDATE, model.APPLYDATE);
            SetDate(dtpACCREDITDATE, model.ACCREDITDATE);
            SetDate(dtpENDDATE, model.ENDDATE);
            SetDate(dtpINTRODUCEDATE, model.INTRODUCEDATE);
            txtINTRODUCECOST.Text = model.INTRODUCECOST.ToString();
            txtINTRODUCEREASON.Text = model.INTRODUCEREASON;
        }

        /// <summary>
        /// 修改时在原记录上改，新增时取新 GUID 与单位；保存后待审核
        /// </summary>
        private IntroPatents GetModel()
        {
            // In edit mode this is the same instance the constructor received, so the caller's
            // object is changed and its PGUID and LEGALCODE are kept.
            IntroPatents model = (IntroPatents)objEdit;
            if (model == null)
            {
                model = new IntroPatents();
                model.PGUID = Guid.NewGuid();
                // A new record takes its unit code from objUnit if the caller set it, otherwise
                // from the current unit.
                model.LEGALCODE = objUnit != null ? ((Organizationals)objUnit).LEGALCODE : pub.CurrentOrganizationals.LEGALCODE;
            }
            model.PATENTNAME = txtPATENTNAME.Text;
            model.PATENTNO = txtPATENTNO.Text;
            model.APPLICANT = txtAPPLICANT.Text;
            // The chosen state name is read from the tree control's Tag, and it becomes an empty
            // string when nothing is picked.
            model.STATENAME = uctcbSTATENAME.Tag == null ? "" : uctcbSTATENAME.Tag.ToString();
            model.APPLYTYPE = GetCode(cboAPPLYTYPE);
            model.PATENTTYPE = GetCode(cboPATENTTYPE);
            model.INTRODUCETYPE = GetCode(cboINTRODUCETYPE);
            model.LAWSTATUS = GetCode(cboLAWSTATUS);
            model.APPLYDATE = GetDate(dtpAPPLYDATE);
            model.ACCREDITDATE = GetDate(dtpACCREDITDATE);
            model.ENDDATE = GetDate(dtpENDDATE);
            model.INTRODUCEDATE = GetDate(dtpINTRODUCEDATE);
            // An empty cost is stored as 0; any other text has already passed the TryParse check
            // in Valid.
            model.INTRODUCECOST = txtINTRODUCECOST.Text == "" ? 0 : double.Parse(txtINTRODUCECOST.Text);
            model.INTRODUCEREASON = txtINTRODUCEREASON.Text;
            // Every save, edits included, sets the record back to the unreviewed state.
            model.CHECKSTATE = (int)Enums.CheckState.未审核;
            return model;
        }

        private static int GetCode(ComboBox cbo)
        {
            // With no selection (index -1) this returns 0, which happens for cboLAWSTATUS because
            // Valid does not require it.
            return cbo.SelectedIndex >= 0 ? int.Parse(cbo.SelectedValue.ToString()) : 0;
        }

        /// <summary>
        /// 带勾选框的日期未勾选时为空日期
        /// </summary>
        private static DateTime GetDate(DateTimePicker dtp)
        {
            // Dropping the time part means that, for example, 14:30 on a chosen day is stored as
            // midnight of that day.
            return dtp.ShowCheckBox && !dtp.Checked ? DateTime.MinValue : dtp.Value.Date;
        }

        /// <summary>
        /// 1899 年及以前为未填，日期框保持原样
        /// </summary>
        private static void SetDate(DateTimePicker dtp, DateTime date)
        {
            // Both DateTime.MinValue (year 1) and any date in 1899 or earlier count as unset.
            if (date.Year > 1899)
            {
                dtp.Value = date;
                dtp.Checked = true;
            }
        }

        /// <summary>
        /// 数据验证
        /// </summary>
        private bool Valid()
        {
            // Clears the marks left by an earlier failed attempt before checking again.
            errorProvider1.Clear();
            double cost;
            // The checks are joined with &= rather than &&, so every rule runs and every failing
            // control gets marked, not just the first one.
            bool passed = Require(txtPATENTNAME, txtPATENTNAME.Text != "", "请输入专利名称");
            passed &= Require(txtPATENTNO, txtPATENTNO.Text != "", "请输入专利号");
            passed &= Require(txtAPPLICANT, txtAPPLICANT.Text != "", "请输入申请人");
            passed &= Require(cboAPPLYTYPE, cboAPPLYTYPE.SelectedIndex >= 0, "请选择申请类型");
            passed &= Require(cboPATENTTYPE, cboPATENTTYPE.SelectedIndex >= 0, "请选择专利类型");
            passed &= Require(cboINTRODUCETYPE, cboINTRODUCETYPE.SelectedIndex >= 0, "请选择引进类型");
            // The cost is optional; when it is filled in, it must parse as a double.
            passed &= Require(txtINTRODUCECOST, txtINTRODUCECOST.Text == "" || double.TryParse(txtINTRODUCECOST.Text, out cost), "引进费用应为数字");
            return passed;
        }

        private bool Require(Control control, bool ok, string message)
        {
            if (!ok)
            {
                errorProvider1.SetError(control, message);
            }
            return ok;
        }

        /// <summary>
        /// 保存：新增时专利号不能重复
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (!Valid())
            {
                return;
            }
            BLLFactory factory = new BLLFactory();
            // The duplicate check only runs for new records.
            if (objEdit != null)
            {
                factory.IntroPatentsBll.Update(GetModel());
                MessageBox.Show("修改成功");
            }
            else
            {
                List<IDataParameter> no = new List<IDataParameter>() { new OleDbParameter("@PATENTNO", OleDbType.VarChar, 255) { Value = txtPATENTNO.Text } };
                // The count covers every record with this patent number, whatever unit it belongs
                // to.
                if (factory.IntroPatentsBll.Exists(no, "select count(*) from IntroPatents where PATENTNO=@PATENTNO") > 0)
                {
                    MessageBox.Show("已存在专利号为" + txtPATENTNO.Text + "的信息");
                    return;
                }
                factory.IntroPatentsBll.Add(GetModel());
                MessageBox.Show("保存成功");
            }
            // Reached only after a successful Update or Add; on a validation or duplicate failure
            // the form stays open.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void btn_clear_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
