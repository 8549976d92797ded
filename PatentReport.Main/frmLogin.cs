/*
 * Logs a user in. A parameterized query looks up the user ID by name and password. When a match is
 * found, the full user record is loaded into pub.CurrentUser, and frmMain is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 用户登录
    /// </summary>
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Spaces are trimmed from the user name but not from the password, so they take part
            // in the match.
            if (txtUserName.Text.Trim() == "" || txtPassword.Text == "")
            {
                MessageBox.Show("请输入用户名和密码");
                return;
            }
            PatentReport.BLL.Users usersBll = new PatentReport.BLL.Users();
            List<IDataParameter> paramList = new List<IDataParameter>();
            paramList.Add(new OleDbParameter("@USERNAME", OleDbType.VarChar, 50) { Value = txtUserName.Text.Trim() });
            paramList.Add(new OleDbParameter("@PASSWORD", OleDbType.VarChar, 50) { Value = txtPassword.Text });
            object id = usersBll.Select("select ID from Users where USERNAME=@USERNAME and [PASSWORD]=@PASSWORD", paramList);
            // When no row matches, the lookup returns null or DBNull.
            if (id == null || id == DBNull.Value)
            {
                MessageBox.Show("用户名或密码错误");
                return;
            }
            pub.CurrentUser = usersBll.SelectByObject("select * from Users where ID=" + Convert.ToInt32(id));
            Program.UserName = pub.CurrentUser.USERNAME;
            // The form is hidden, not closed, so it stays alive while frmMain runs.
            this.Hide();
            new frmMain().Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
