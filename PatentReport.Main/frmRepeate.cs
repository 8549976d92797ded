/*
 * Shows the caller's duplicate patent numbers as a checklist and hands the user's choice back
 * through public fields. The caller must fill repeateNo before the form loads, because the Load
 * handler copies it into the list only once. btnSelected_Click turns the checked entries into
 * selectedPatentNoList and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 重复专利：列出导入时已存在的专利号，由用户选择覆盖全部（Yes）、覆盖选中（No）或跳过（Cancel）
    /// </summary>
    public partial class frmRepeate : Form
    {
        /// <summary>
        /// 重复的专利号
        /// </summary>
        public List<string> repeateNo = new List<string>();

        /// <summary>
        /// 选中要覆盖的专利号
        /// </summary>
        public List<string> selectedPatentNoList = new List<string>();

        /// <param name="type">1、自主专利</param>
        public frmRepeate(int type)
        {
            InitializeComponent();
        }

        private void frmRepeate_Load(object sender, EventArgs e)
        {
            foreach (string no in repeateNo)
            {
                checkedListBox1.Items.Add(no);
            }
        }

        /// <summary>
        /// 覆盖选中
        /// </summary>
        private void btnSelected_Click(object sender, EventArgs e)
        {
            // Cleared first, so the list holds only the current checked set even if this handler
            // runs more than once.
            selectedPatentNoList.Clear();
            foreach (object item in checkedListBox1.CheckedItems)
            {
                selectedPatentNoList.Add(item.ToString());
            }
            // Assigning DialogResult closes a modal form with No. selectedPatentNoList is empty if
            // nothing was checked.
            this.DialogResult = DialogResult.No;
        }
    }
}
