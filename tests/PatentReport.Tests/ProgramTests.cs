/*
 * Tests the start-up path: the schema update that TestDb.RunCheckupdate runs when the update
 * marker is present, the login form, and the main window's guard that keeps other tabs closed
 * until a unit is registered. Every test resets the database itself, and the marker file sits in
 * the current directory.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PatentReport.Main;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>Start and shell: the one-time update, the login, the main window.</summary>
    [Collection(TestDb.Collection)]
    public class ProgramTests
    {
        [Fact]
        public void CheckupdateWithTheMarkerUpdatesTheSchemaOnceAndGoesOnPastFailures()
        {
            // The false argument resets the database so that the marker is present for this first
            // run; a successful run removes the marker.
            TestDb.Reset(false);
            TestDb.RunCheckupdate();
            PatentReport.BLL.Patents patents = new PatentReport.BLL.Patents();
            // After the update, Reports.f_3_1 is a short column, Patents.oldSummary is text, and
            // Department has a row with ID 12 but none with the name checked here.
            Assert.Equal(typeof(short), patents.SelectInDataSet("select * from Reports").Tables[0].Columns["f_3_1"].DataType);
            Assert.Equal(typeof(string), patents.SelectInDataSet("select oldSummary from Patents").Tables[0].Columns[0].DataType);
            Assert.Equal(1, patents.Exists("select count(*) from Department where ID=12"));
            Assert.Equal(0, patents.Exists("select count(*) from Department where DName='中国船舶重工集团有限公司'"));
            Assert.False(File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "update")));

            // A second run: the columns exist, so those statements fail and the rest still run.
            patents.Delete("delete * from Department where ID=12");
            TestDb.RunCheckupdate();
            Assert.Equal(1, patents.Exists("select count(*) from Department where ID=12"));

            // A database that cannot be opened: the user is told and the marker stays for the next start.
            File.Move(TestDb.File, TestDb.File + ".away");
            try
            {
                Ui.Run(TestDb.RunCheckupdate);
            }
            finally
            {
                File.Move(TestDb.File + ".away", TestDb.File);
            }
            Assert.StartsWith("数据库更新失败,", Ui.Messages.Single());
            Assert.True(File.Exists(Path.Combine(Directory.GetCurrentDirectory(), "update")));
            // Removed so that the next test does not start with a leftover marker.
            File.Delete(Path.Combine(Directory.GetCurrentDirectory(), "update"));
        }

        private static frmLogin Login(string name, string password)
        {
            frmLogin login = new frmLogin();
            // Shown before its boxes are filled, as a user would see it.
            login.Show();
            Ui.Get<TextBox>(login, "txtUserName").Text = name;
            Ui.Get<TextBox>(login, "txtPassword").Text = password;
            Ui.Run(() => Ui.Call(login, "btnLogin_Click"));
            return login;
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndEmptyName()
        {
            TestDb.Reset();
            // This form stays open through the second attempt and is disposed only at the end.
            frmLogin login = Login("admin", "wrong");
            Assert.Equal(new[] { "用户名或密码错误" }, Ui.Messages);
            Login("", "admin").Dispose();
            Assert.Equal(new[] { "请输入用户名和密码" }, Ui.Messages);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is frmMain);
            login.Dispose();
        }

        [Fact]
        public void LoginOpensTheMainWindowWhichSendsEveryTabToTheUnitsPageUntilOneIsRegistered()
        {
            TestDb.Reset();
            frmLogin login = Login("admin", "admin");
            // A successful login leaves exactly one frmMain open.
            frmMain main = Application.OpenForms.OfType<frmMain>().Single();
            Assert.Equal("admin", pub.CurrentUser.USERNAME);
            // Program is read from the same assembly as BLLFactory; its static UserName field
            // holds the name just used to log in.
            Assert.Equal("admin", typeof(BLLFactory).Assembly.GetType("PatentReport.Main.Program").GetField("UserName").GetValue(null));
            Client.UI.Contorls.UITabControl tabs = Ui.Get<Client.UI.Contorls.UITabControl>(main, "uiTabControl1");
            // With no unit registered, the window opens on the 系统配置 tab, which holds
            // frmOrganizational.
            Assert.Equal("系统配置", tabs.SelectedTab.Name);
            Assert.IsType<frmOrganizational>(tabs.SelectedTab.Controls[0]);

            // Choosing another tab shows a message and puts the selection back on 系统配置.
            Ui.Run(() => tabs.SelectTab("商标"));
            Assert.Equal(new[] { "请先登记单位信息" }, Ui.Messages);
            Assert.Equal("系统配置", tabs.SelectedTab.Name);
            main.Dispose();
            login.Dispose();
        }
    }
}
