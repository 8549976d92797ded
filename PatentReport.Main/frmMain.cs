/*
 * Runs the main window, which links a toolbar to a tab control through shared names: each toolbar
 * item's text is used as the name of the tab it opens. On load, the window reads the organization
 * table. If the table is empty, it jumps to the configuration item. Otherwise it stores the
 * organization data in the shared static pub. The data in pub.organData is then passed to the
 * embedded panels whenever their tab is selected. Choosing a toolbar item switches to its tab.
 * Switching tabs moves the toolbar highlight back to the matching item.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PatentReport.BLL;
using PatentReport.Main.Properties;
using PatentReport.Model;
using PatentReport.Utility;

namespace PatentReport.Main
{
    public partial class frmMain : PatentReport.Main.UI.Forms.Main
    {

        #region 全局变量
        /// <summary>
        /// Used only to look up the current organization row; organization lists come from a
        /// separate BLLFactory instance.
        /// </summary>
        PatentReport.BLL.Organizationals OrganizationalsBll = new PatentReport.BLL.Organizationals();
        #endregion

        #region 构造函数
        public frmMain()
        {
            InitializeComponent();
            // These flags make the form paint itself entirely inside WM_PAINT through a back
            // buffer, and repaint the whole form on every resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

        }
        #endregion

        #region 窗体加载
        void frmMain_Load(object sender, EventArgs e)
        {
            // On these older systems the tab control gets the same light blue background as the
            // embedded panels and hosted forms.
            if (pub.IsWindowsXP || pub.IsWindows2003)
            {
                this.uiTabControl1.BackColor = Color.FromArgb(223, 238, 246);
            }
            InitializeForm();
            
        }
        #endregion

        #region 私有函数

        private void InitializeForm()
        {
            // No organization rows means nothing is registered yet. Index 5 is the "系统配置" item, so
            // the user is sent to registration first.
            if (GetOrganizations().Tables[0].Rows.Count == 0)
            {
                //显示单位登记界面
                this.uiToolBar1.SelectIndex(5);
            }
            else
            {
                // The row whose PLEGALCODE is '-1' becomes the current organization.
                pub.CurrentOrganizationals = this.OrganizationalsBll.SelectByObject("select * from Organizationals where PLEGALCODE='-1'");
                pub.organData = GetOrganizations();
                this.uiTabControl1.SelectTab("自主专利");
                this.ucframeRight1.InitializeDefault(pub.organData);
            }

        }
        private DataSet GetOrganizations()
        {
            BLLFactory bll = new BLLFactory();
            return bll.OrganizationalsBll.SelectInDataSet("select * from Organizationals");
        }

        #endregion

        private void uiToolBar1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "信息登记" has no tab of its own and shows the built-in "自主专利" page instead.
            if (this.uiToolBar1.SelectedItem.Text != "信息登记")
            {
                // Tab pages are looked up by name, which equals the item text. A second click on
                // the same item reuses the existing page instead of adding another.
                if (this.uiTabControl1.TabPages.ContainsKey(this.uiToolBar1.SelectedItem.Text))
                {
                    this.uiTabControl1.SelectTab(this.uiToolBar1.SelectedItem.Text);
                }
                else
                {
                    System.Windows.Forms.Form form = null;
                    Client.UI.Contorls.UITabPage page = new Client.UI.Contorls.UITabPage();
                    page.Text = this.uiToolBar1.SelectedItem.Text;
                    // The name must match the item text, so that ContainsKey above and the switch
                    // in uiTabControl1_SelectedIndexChanged can both find this page.
                    page.Name = this.uiToolBar1.SelectedItem.Text;
                    page.PageCloseVisble = true;
                    this.uiTabControl1.TabPages.Add(page);
                    this.uiTabControl1.SelectTab(page);
                    switch (this.uiToolBar1.SelectedItem.Text)
                    {
                       
                        case "信息查询":
                            form = new frmAdvancedRetrieval();
                            break;
                        case "导入导出":
                            form = new frmExport();
                            break;
                        case "统计":
                            form = new frmStatistical();
                            break;
                        case "分类建议":
                            form = new frmClassifyPropose();
                            break;
                        case "技术分类":
                            form = new frmClassifyManager();
                            break;
                        case "系统配置":
                            form = new frmOrganizational();
                            break;
                        case "帮助":
                            form = new frmHelp();
                            break;
                    }
                    // A Form can only be added to another control's Controls once TopLevel is
                    // false. Borderless fill makes it look like part of the tab page.
                    form.TopLevel = false;
                    form.Dock = DockStyle.Fill;
                    form.FormBorderStyle = FormBorderStyle.None;
                    form.BackColor = Color.FromArgb(223, 238, 246);
                    form.Show();
                    page.Controls.Add(form);
                }

            }
            else
            {
                this.uiTabControl1.SelectTab("自主专利");

            }
        }

        private void frmMain1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing the main window ends the whole application, including any other open forms.
            Application.Exit();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // Opens the statistics form as a separate top-level window rather than inside a tab.
            frmStatistical f = new frmStatistical();
            f.Show();
        }

        private void uiTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Until organization data is loaded, every tab except "系统配置" shows a prompt. The
            // toolbar is then forced back to the configuration item.
            if (pub.organData == null)
            {
                if (this.uiTabControl1.SelectedTab.Name != "系统配置")
                    MessageBox.Show("请先登记单位信息");
                this.uiToolBar1.SelectIndex(5);
            }
            else
            {
                // The built-in pages reload their panel from pub.organData each time they are
                // selected. Tabs opened from the toolbar only move the toolbar highlight to their
                // item's index (0 to 6, in the order the items were added).
                switch (this.uiTabControl1.SelectedTab.Name)
                {
                    case "自主专利":
                        this.ucframeRight1.InitializeDefault(pub.organData);
                        this.uiToolBar1.SelectIndex(0);
                        break;
                    case "引进专利":
                        this.ucframeRightIntroPatent1.InitializeDefault(pub.organData);
                        break;
                    case "商标":
                        this.ucframeRightTradeMark1.InitializeDefault(pub.organData);
                        break;
                    case "软件著作权":
                        this.ucframeRightSoftWare1.InitializeDefault(pub.organData);
                        break;
                    case "报表":
                        this.ucReport1.InitializeDefault(pub.organData);
                        break;
                    case "系统配置":
                        this.uiToolBar1.SelectIndex(5);
                        break;
                    case "信息查询":
                        this.uiToolBar1.SelectIndex(1);
                        break;
                    case "导入导出":
                        this.uiToolBar1.SelectIndex(2);
                        break;
                    case "统计":
                        this.uiToolBar1.SelectIndex(3);
                        break;
                    case "技术分类":
                        this.uiToolBar1.SelectIndex(4);
                        break;
                    case "帮助":
                        this.uiToolBar1.SelectIndex(6);
                        break;
                    default:
                        break;
                }

            }

        }

        private void ucframeRight1_Load(object sender, EventArgs e)
        {

        }
    }
}
