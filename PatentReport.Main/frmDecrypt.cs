/*
 * Shows a patent's history of declassification and downgrade entries and records new ones, each of
 * which lowers the patent's secrecy level. The constructor keeps the patent and fills the list
 * through RefreshData. btnAdd checks the input, saves a Decrypts record, writes the new level to
 * Patents.PLEVEL, copies it into the in-memory patent and then refreshes. Throughout, a level
 * number and a combo-box index are the same value, from 0 (most restricted) to 3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Decrypts = PatentReport.Model.Decrypts;
using Patents = PatentReport.Model.Patents;

namespace PatentReport.Main
{
    /// <summary>
    /// 国防专利的解密、降密：列出记录；新增一条时记下新密级并改专利的密级（PLEVEL：机密0 秘密1 内部2 公开3）
    /// </summary>
    public partial class frmDecrypt : Form
    {
        /// <summary>
        /// LevelName treats the array index as the stored level value, so reordering this array
        /// changes how every stored number is displayed.
        /// </summary>
        private static readonly string[] Levels = { "机密", "秘密", "内部", "公开" };
        /// <summary>
        /// This is the record being edited. Its PLEVEL is updated in place after a save, so the
        /// label and the next level check see the new value.
        /// </summary>
        private Patents patent;

        public frmDecrypt(Patents patent)
        {
            InitializeComponent();
            this.patent = patent;
            this.Text = "解密降密 - " + patent.PATENTNAME;
            RefreshData();
        }

        private static string LevelName(int level)
        {
            // Negative or too-large levels show as an empty string instead of throwing.
            return level >= 0 && level < Levels.Length ? Levels[level] : "";
        }

        /// <summary>
        /// 刷新列表与当前密级
        /// </summary>
        private void RefreshData()
        {
            lblPLEVEL.Text = LevelName(patent.PLEVEL);
            listView1.Items.Clear();
            // Sorting by CHANGEDATE makes the sequence numbers below follow date order.
            IList<Decrypts> list = new BLLFactory().DecryptsBll.SelectIn("select * from Decrypts where PGUID={" + patent.PGUID + "} order by CHANGEDATE");
            // With no list, the level label is already updated but the list stays empty.
            if (list == null)
            {
                return;
            }
            // This is a display sequence starting at 1, not a stored id.
            int i = 1;
            foreach (Decrypts m in list)
            {
                ListViewItem item = new ListViewItem(i.ToString());
                item.SubItems.Add(m.OPERATE);
                item.SubItems.Add(LevelName(m.CURRENTLEVEL));
                item.SubItems.Add(m.CHANGEDATE.ToString("yyyy-MM-dd"));
                item.SubItems.Add(m.FILENO);
                item.SubItems.Add(m.DESCRIPTION);
                listView1.Items.Add(item);
                i++;
            }
        }

        /// <summary>
        /// 解密即改为公开
        /// </summary>
        private void cboOPERATE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboOPERATE.Text == "解密")
            {
                // Index 3 is the public level. A downgrade leaves the user's choice untouched.
                cboCURRENTLEVEL.SelectedIndex = 3;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            errorProvider1.Clear();
            if (cboOPERATE.SelectedIndex < 0)
            {
                errorProvider1.SetError(cboOPERATE, "请选择解密或降密");
                return;
            }
            // The new level must be a strictly higher index (less secret). For example, if PLEVEL
            // is 1, indexes 0 and 1 are rejected and 2 or 3 pass. If PLEVEL is 3, nothing passes.
            if (cboCURRENTLEVEL.SelectedIndex <= patent.PLEVEL)
            {
                errorProvider1.SetError(cboCURRENTLEVEL, "新密级应低于当前密级");
                return;
            }
            Decrypts m = new Decrypts();
            m.PGUID = patent.PGUID;
            m.PATENTNO = patent.PATENTNO;
            m.FILENO = txtFILENO.Text.Trim();
            m.UNITNAME = patent.UNITNAME;
            m.UNITCODE = "";
            // A unit whose LEGALCODE matches replaces the patent's unit name and supplies a code;
            // if several match, the last wins. With no match, UNITCODE stays empty.
            if (pub.organData != null)
            {
                foreach (DataRow dr in pub.organData.Tables[0].Rows)
                {
                    if (Convert.ToString(dr["LEGALCODE"]) == patent.LEGALCODE)
                    {
                        m.UNITNAME = Convert.ToString(dr["UNITFULLNAME"]);
                        m.UNITCODE = Convert.ToString(dr["UNITCODE"]);
                    }
                }
            }
            m.CHANGEDATE = dtpCHANGEDATE.Value.Date;
            m.DESCRIPTION = txtDESCRIPTION.Text.Trim();
            m.OPERATE = cboOPERATE.Text;
            m.CURRENTLEVEL = (short)cboCURRENTLEVEL.SelectedIndex;
            m.CREATEDATE = DateTime.Now;
            BLLFactory f = new BLLFactory();
            // A result of zero or less counts as failure and leaves the patent's level unchanged.
            if (f.DecryptsBll.Add(m) <= 0)
            {
                MessageBox.Show("保存失败");
                return;
            }
            // OleDb binds parameters by position, so they are added in the order they appear in
            // the SQL.
            List<IDataParameter> list = new List<IDataParameter>();
            list.Add(new OleDbParameter("@PLEVEL", OleDbType.Integer) { Value = (int)m.CURRENTLEVEL });
            list.Add(new OleDbParameter("@PGUID", OleDbType.Guid) { Value = patent.PGUID });
            f.PatentsBll.Update("update Patents set PLEVEL=@PLEVEL where PGUID=@PGUID", list);
            // Copying the level here keeps the label and the next check current without reloading
            // the patent.
            patent.PLEVEL = m.CURRENTLEVEL;
            RefreshData();
            MessageBox.Show(m.OPERATE + "成功");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
