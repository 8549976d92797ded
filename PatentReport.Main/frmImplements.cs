/*
 * Lists, adds, updates and deletes the implementation records of one patent. The constructor fills
 * three dictionary combo boxes and loads the list. RefreshData queries the records by the patent's
 * PGUID and stores each model in its ListViewItem.Tag, where the select, modify and delete
 * handlers read it back. GetModel checks the edit area and builds a fresh model stamped with the
 * current user and the patent, or returns null on bad input. The add and modify handlers save that
 * model and reload the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using PatentReport.Utility;
using Implements = PatentReport.Model.Implements;
using Patents = PatentReport.Model.Patents;

namespace PatentReport.Main
{
    /// <summary>
    /// 专利的实施信息（自行实施、转让、许可等）：列表、新增、修改、删除
    /// </summary>
    public partial class frmImplements : Form
    {
        /// <summary>
        /// Set once in the constructor; it supplies the title and the PGUID that filters the query
        /// and is stamped on every saved record.
        /// </summary>
        private Patents patent;

        public frmImplements(Patents patent)
        {
            InitializeComponent();
            this.patent = patent;
            this.Text = "实施信息 - " + patent.PATENTNAME;
            // The combos are filled here because listView1_SelectedIndexChanged later sets their
            // SelectedValue from stored dictionary ids.
            pub.InitializeStateName(Enums.DicType.专利实施方式, cboIMPLEMENTTYPE);
            pub.InitializeStateName(Enums.DicType.许可类别, cboLICENSEETYPE);
            pub.InitializeStateName(Enums.DicType.专利转让类型, cboTRANSFERTYPE);
            RefreshData();
        }

        /// <summary>
        /// 刷新列表
        /// </summary>
        private void RefreshData()
        {
            listView1.Items.Clear();
            // Only this patent's records are fetched, ordered by effective date, with the GUID
            // placed between braces in the query text; a null result leaves the already cleared
            // list empty.
            IList<Implements> list = new BLLFactory().ImplementsBll.SelectIn("select * from Implements where PGUID={" + patent.PGUID + "} order by EFFECTIVEDATE");
            if (list == null)
            {
                return;
            }
            // A display row number starting at 1, unrelated to the record ID.
            int i = 1;
            foreach (Implements m in list)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                item.SubItems.Add(pub.GetDictNamebyId(m.IMPLEMENTTYPE.ToString()));
                // Dates with a year of 1899 or earlier show as blank, so a value such as
                // 0001-01-01 gives an empty cell.
                item.SubItems.Add(m.EFFECTIVEDATE.Year > 1899 ? m.EFFECTIVEDATE.ToString("yyyy-MM-dd") : "");
                item.SubItems.Add(m.PRODUCTIONVALUE);
                item.SubItems.Add(m.LICENSEE);
                // A null type id is looked up as an empty string.
                item.SubItems.Add(pub.GetDictNamebyId(m.LICENSEETYPE ?? ""));
                item.SubItems.Add(m.LICENSEFEE.ToString());
                item.SubItems.Add(m.TRANSFEREE);
                item.SubItems.Add(pub.GetDictNamebyId(m.TRANSFERTYPE ?? ""));
                item.SubItems.Add(m.TRANSFERFEE.ToString());
                item.SubItems.Add(m.UNIMPLEMENTEDREASON);
                item.SubItems.Add(m.REMARKS);
                // The Tag keeps the whole model, so later handlers get the ID and fields without
                // querying again.
                item.Tag = m;
                listView1.Items.Add(item);
                i++;
            }
        }

        /// <summary>
        /// 由界面取实施信息；输入有误时返回 null
        /// </summary>
        private Implements GetModel()
        {
            // Old marks are cleared first, and all three checks always run, so every bad field is
            // flagged in one pass.
            errorProvider1.Clear();
            double licensefee = 0, transferfee = 0;
            bool ok = true;
            if (cboIMPLEMENTTYPE.SelectedIndex < 0)
            {
                errorProvider1.SetError(cboIMPLEMENTTYPE, "请选择实施方式");
                ok = false;
            }
            // A blank fee is allowed and stays 0: "" gives 0, "12.5" gives 12.5, and "abc" sets an
            // error.
            if (txtLICENSEFEE.Text.Trim() != "" && !double.TryParse(txtLICENSEFEE.Text.Trim(), out licensefee))
            {
                errorProvider1.SetError(txtLICENSEFEE, "许可费应为数字");
                ok = false;
            }
            if (txtTRANSFERFEE.Text.Trim() != "" && !double.TryParse(txtTRANSFERFEE.Text.Trim(), out transferfee))
            {
                errorProvider1.SetError(txtTRANSFERFEE, "转让费应为数字");
                ok = false;
            }
            if (!ok)
            {
                return null;
            }
            Implements m = new Implements();
            // Safe to convert only because the index check above guarantees that an item is
            // selected.
            m.IMPLEMENTTYPE = Convert.ToInt32(cboIMPLEMENTTYPE.SelectedValue);
            // Date drops the time of day, so only the calendar day is stored.
            m.EFFECTIVEDATE = dtpEFFECTIVEDATE.Value.Date;
            m.PRODUCTIONVALUE = txtPRODUCTIONVALUE.Text.Trim();
            m.UNIMPLEMENTEDREASON = txtUNIMPLEMENTEDREASON.Text.Trim();
            m.LICENSEE = txtLICENSEE.Text.Trim();
            m.LICENSEETYPE = Convert.ToString(cboLICENSEETYPE.SelectedValue);
            m.LICENSEFEE = licensefee;
            m.TRANSFEREE = txtTRANSFEREE.Text.Trim();
            m.TRANSFERTYPE = Convert.ToString(cboTRANSFERTYPE.SelectedValue);
            m.TRANSFERFEE = transferfee;
            m.REMARKS = txtREMARKS.Text.Trim();
            m.USERID = pub.CurrentUser.ID;
            m.PGUID = patent.PGUID;
            return m;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Implements m = GetModel();
            if (m == null)
            {
                return;
            }
            new BLLFactory().ImplementsBll.Add(m);
            RefreshData();
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择修改项");
                return;
            }
            Implements m = GetModel();
            if (m == null)
            {
                return;
            }
            // GetModel always builds a new model, so the ID copied from the selected row's Tag
            // tells Update which record to change.
            m.ID = ((Implements)listView1.SelectedItems[0].Tag).ID;
            new BLLFactory().ImplementsBll.Update(m);
            RefreshData();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择删除项");
                return;
            }
            if (MessageBox.Show("是否确认删除？", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                List<IDataParameter> list = new List<IDataParameter>();
                // The row is deleted by its ID, passed as a parameter and taken from the selected
                // item's Tag.
                list.Add(new OleDbParameter("@ID", OleDbType.Integer) { Value = ((Implements)listView1.SelectedItems[0].Tag).ID });
                new BLLFactory().ImplementsBll.Delete("delete from Implements where ID=@ID", list);
                RefreshData();
            }
        }

        /// <summary>
        /// 选中一条时显示到编辑区
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                return;
            }
            Implements m = (Implements)listView1.SelectedItems[0].Tag;
            cboIMPLEMENTTYPE.SelectedValue = m.IMPLEMENTTYPE.ToString();
            // The same cutoff as the list: an old or default date leaves the picker at its current
            // value rather than assigning a date it may not accept.
            if (m.EFFECTIVEDATE.Year > 1899)
            {
                dtpEFFECTIVEDATE.Value = m.EFFECTIVEDATE;
            }
            txtPRODUCTIONVALUE.Text = m.PRODUCTIONVALUE;
            txtUNIMPLEMENTEDREASON.Text = m.UNIMPLEMENTEDREASON;
            txtLICENSEE.Text = m.LICENSEE;
            cboLICENSEETYPE.SelectedValue = m.LICENSEETYPE ?? "";
            // A stored fee of zero shows as "0", which GetModel parses back to 0.
            txtLICENSEFEE.Text = m.LICENSEFEE.ToString();
            txtTRANSFEREE.Text = m.TRANSFEREE;
            cboTRANSFERTYPE.SelectedValue = m.TRANSFERTYPE ?? "";
            txtTRANSFERFEE.Text = m.TRANSFERFEE.ToString();
            txtREMARKS.Text = m.REMARKS;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
