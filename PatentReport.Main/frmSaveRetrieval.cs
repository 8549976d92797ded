/*
 * Asks for a name for the retrieval expression. OK rejects blank input, stores the trimmed text in
 * saveText and returns OK. Cancel closes the form and leaves saveText null.
 */
using System;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 保存检索式：输入检索式名称
    /// </summary>
    public partial class frmSaveRetrieval : Form
    {
        /// <summary>
        /// 输入的检索式名称
        /// </summary>
        public string saveText;

        public frmSaveRetrieval()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show("请输入检索式名称");
                return;
            }
            saveText = txtName.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult returns Cancel to the caller.
            this.Close();
        }
    }
}
