/*
 * Maintains the unit tree and edits one unit at a time. The constructor fills the department and
 * area boxes, then RefreshUnits reloads every Organizationals row, sets the shared pub.organData
 * and pub.CurrentOrganizationals, rebuilds ucframeLeft1 and passes a unit to ShowUnit. The field
 * current holds that unit: btnAdd swaps in a blank child or top unit, and btnSave copies the
 * fields back, adds or updates by ID, then refreshes to the saved legal code. btnHistory passes
 * the top unit's legal code to frmHistory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PatentReport.Utility;
using Organizationals = PatentReport.Model.Organizationals;

namespace PatentReport.Main
{
    /// <summary>
    /// 系统配置：登记顶级单位（PLEGALCODE 为 -1）及其下级单位，修改、删除单位，迁移历史数据
    /// </summary>
    public partial class frmOrganizational : Form
    {
        BLLFactory bll = new BLLFactory();
        /// <summary>
        /// 正在编辑的单位，ID 为 0 表示新增
        /// </summary>
        Organizationals current;
        /// <summary>
        /// 省、市、县联动
        /// </summary>
        Administrativearea area;

        public frmOrganizational()
        {
            InitializeComponent();
            // Department names go in as plain strings, so ShowUnit matches them by exact text and
            // btnSave stores the shown text.
            foreach (DataRow row in new PatentReport.BLL.Department().SelectInDataSet("select * from Department order by ID").Tables[0].Rows)
            {
                cboDEPARTMENT.Items.Add(row["DName"]);
            }
            // RefreshUnits runs last because ShowUnit needs the department items and the area
            // helper already loaded.
            area = new Administrativearea(cboPROVINCE, cboCITY, cboCOUNTY);
            area.AdministrativeareaData = new PatentReport.BLL.AdministrativeArea().SelectInDataSet("select * from AdministrativeArea order by CODE");
            area.Setup();
            RefreshUnits(null);
        }

        /// <summary>
        /// 重新读取单位：同 frmMain.InitializeForm 设置 pub.organData 与 pub.CurrentOrganizationals，刷新单位树并选中 code 单位
        /// </summary>
        private void RefreshUnits(string code)
        {
            DataSet ds = bll.OrganizationalsBll.SelectInDataSet("select * from Organizationals");
            // With no rows both globals become null, which makes btnAdd register a top unit with
            // no parent selected.
            if (ds.Tables[0].Rows.Count == 0)
            {
                pub.organData = null;
                pub.CurrentOrganizationals = null;
            }
            else
            {
                // The top unit is the row whose PLEGALCODE is -1.
                pub.CurrentOrganizationals = bll.OrganizationalsBll.SelectByObject("select * from Organizationals where PLEGALCODE='-1'");
                pub.organData = ds;
            }
            ucframeLeft1.Clear();
            ucframeLeft1.Refresh(ds);
            // When code is null or not found, the first root node is selected; an empty tree shows
            // a blank top unit, so the form starts in add mode.
            TreeNode node = FindNode(ucframeLeft1.Nodes, code);
            if (node == null && ucframeLeft1.Nodes.Count > 0)
            {
                node = ucframeLeft1.Nodes[0];
            }
            ucframeLeft1.SelectedNode = node;
            ShowUnit(node == null ? new Organizationals { PLEGALCODE = "-1" } : (Organizationals)node.Tag);
        }

        private TreeNode FindNode(TreeNodeCollection nodes, string code)
        {
            foreach (TreeNode node in nodes)
            {
                // Depth first: a node's own legal code is checked before its children. Every
                // node's Tag must hold an Organizationals.
                TreeNode found = ((Organizationals)node.Tag).LEGALCODE == code ? node : FindNode(node.Nodes, code);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// 显示单位；新增时法人代码可填，已登记的单位法人代码不可改（下级单位与数据按它挂接）
        /// </summary>
        private void ShowUnit(Organizationals org)
        {
            current = org;
            lblState.Text = org.ID != 0 ? "修改单位：" + org.UNITFULLNAME : org.PLEGALCODE == "-1" ? "登记顶级单位" : "登记下级单位，上级法人代码：" + org.PLEGALCODE;
            txtLEGALCODE.Text = org.LEGALCODE;
            // Only a new unit (ID 0) lets the legal code be typed.
            txtLEGALCODE.ReadOnly = org.ID != 0;
            txtUNITCODE.Text = org.UNITCODE;
            txtUNITFULLNAME.Text = org.UNITFULLNAME;
            txtUNITSHORTNAME.Text = org.UNITSHORTNAME;
            // A null department becomes an empty string, and an unmatched name gives index -1,
            // which clears the selection.
            cboDEPARTMENT.SelectedIndex = cboDEPARTMENT.FindStringExact(org.DEPARTMENT ?? "");
            txtHIGHTERUNIT.Text = org.HIGHTERUNIT;
            area.Select(org.PROVINCE, org.CITY, org.COUNTY);
            numUNITORDER.Value = org.UNITORDER;
            txtPATENTDEPARTMENT.Text = org.PATENTDEPARTMENT;
            txtPATENTDEPARTMENTPERSON.Text = org.PATENTDEPARTMENTPERSON;
        }

        private void ucframeLeft1_Changed(object sender, TreeViewEventArgs e)
        {
            ShowUnit((Organizationals)e.Node.Tag);
        }

        /// <summary>
        /// 新增单位：尚无顶级单位时登记顶级单位（迁移来的单位以其法人代码为上级），否则登记所选单位的下级单位
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Once a top unit exists, every new unit needs a selected parent.
            if (pub.CurrentOrganizationals != null && ucframeLeft1.SelectedNode == null)
            {
                MessageBox.Show("请选择上级单位");
                return;
            }
            // For example, with the selected unit's LEGALCODE "A", the new unit gets PLEGALCODE
            // "A" and ID 0, so btnSave adds it.
            ShowUnit(new Organizationals { PLEGALCODE = pub.CurrentOrganizationals == null ? "-1" : ((Organizationals)ucframeLeft1.SelectedNode.Tag).LEGALCODE });
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtLEGALCODE.Text.Trim() == "" || txtUNITFULLNAME.Text.Trim() == "")
            {
                MessageBox.Show(txtLEGALCODE.Text.Trim() == "" ? "请输入法人代码" : "请输入单位全称");
                return;
            }
            List<IDataParameter> paras = new List<IDataParameter>();
            paras.Add(new OleDbParameter("@LEGALCODE", OleDbType.VarChar, 50) { Value = txtLEGALCODE.Text.Trim() });
            // The duplicate check runs only for new units, because a saved unit's legal code
            // cannot be edited.
            if (current.ID == 0 && bll.OrganizationalsBll.Exists(paras, "select count(*) from Organizationals where LEGALCODE=@LEGALCODE") == 1)
            {
                MessageBox.Show("法人代码已存在");
                return;
            }
            current.LEGALCODE = txtLEGALCODE.Text.Trim();
            current.UNITCODE = txtUNITCODE.Text.Trim();
            current.UNITFULLNAME = txtUNITFULLNAME.Text.Trim();
            current.UNITSHORTNAME = txtUNITSHORTNAME.Text.Trim();
            current.DEPARTMENT = cboDEPARTMENT.Text;
            current.HIGHTERUNIT = txtHIGHTERUNIT.Text.Trim();
            // Convert.ToString turns a missing selection into an empty string.
            current.PROVINCE = Convert.ToString(cboPROVINCE.SelectedValue);
            current.CITY = Convert.ToString(cboCITY.SelectedValue);
            current.COUNTY = Convert.ToString(cboCOUNTY.SelectedValue);
            current.UNITORDER = (int)numUNITORDER.Value;
            current.PATENTDEPARTMENT = txtPATENTDEPARTMENT.Text.Trim();
            current.PATENTDEPARTMENTPERSON = txtPATENTDEPARTMENTPERSON.Text.Trim();
            // USERID is 0 when no user is logged in.
            current.USERID = pub.CurrentUser == null ? 0 : pub.CurrentUser.ID;
            int n = current.ID == 0 ? bll.OrganizationalsBll.Add(current) : bll.OrganizationalsBll.Update(current);
            // The refresh reselects the saved unit by its legal code and resets current through
            // ShowUnit before the result is shown.
            RefreshUnits(current.LEGALCODE);
            MessageBox.Show(n > 0 ? "保存成功" : "保存失败");
        }

        /// <summary>
        /// 历史数据迁移：已登记顶级单位时数据归入该单位，否则单位取自 unit.xml
        /// </summary>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            frmHistory frm = new frmHistory();
            // With no top unit an empty code is passed.
            frm.destLegalCode = pub.CurrentOrganizationals == null ? "" : pub.CurrentOrganizationals.LEGALCODE;
            frm.ShowDialog();
        }
    }
}
