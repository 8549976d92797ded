/*
 * Checks the statistics tab of the main window end to end. A seeded database of two units is
 * counted three times: first with every unit checked, then with the sub-unit unchecked, then with
 * an empty tree, before the help tab is opened. Seed must run before the main window is created,
 * because the window reads units that already exist. Each count reads the DataTable bound to the
 * result grid after the statistic handler has run.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PatentReport.Main;
using M = PatentReport.Model;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>统计 and 帮助 opened from the main window's toolbar.</summary>
    [Collection(TestDb.Collection)]
    public class StatisticalTests
    {
        private static readonly BLLFactory Bll = new BLLFactory();

        /// <summary>Units 100 (top) and 200 (its sub-unit) with patents, imported patents, trademarks and software.</summary>
        private static void Seed()
        {
            TestDb.Reset();
            Bll.OrganizationalsBll.Add(new M.Organizationals { LEGALCODE = "100", UNITFULLNAME = "总厂", PLEGALCODE = "-1" });
            Bll.OrganizationalsBll.Add(new M.Organizationals { LEGALCODE = "200", UNITFULLNAME = "分厂", PLEGALCODE = "100" });
            Patent("100", "10030001", 10080001, "2020-01-01", 0);
            Patent("100", "10030002", 10080002, "2020-06-30", 0);
            // This patent has the same unit and type as the first one but IsStatistics 1. The
            // expected totals show that it is left out, so four seeded patents give 合计=3.
            Patent("100", "10030001", 10080002, "2020-03-01", 1);
            // This is the only patent of sub-unit 200, and it drops out of the counts once that
            // unit's tree node is unchecked.
            Patent("200", "10030001", 10080003, "2021-01-01", 0);
            // The imported patent, trademark and software each get one row, so each per-date total
            // reads 1 while every unit is checked. The imported patent belongs to unit 200, so its
            // total falls to 0 when that unit is unchecked.
            Bll.IntroPatentsBll.Add(new M.IntroPatents { LEGALCODE = "200", APPLYDATE = new DateTime(2020, 5, 1) });
            Bll.TrademarksBll.Add(new M.Trademarks { LEGALCODE = "100", REGISTERDATE = new DateTime(2020, 5, 1) });
            Bll.SoftwaresBll.Add(new M.Softwares { LEGALCODE = "100", REGISTERDATE = new DateTime(2019, 5, 1) });
            TestDb.LoadUnits();
        }

        private static void Patent(string unit, string applyType, int status, string applyDate, int isStatistics)
        {
            Bll.PatentsBll.Add(new M.Patents { LEGALCODE = unit, APPLYTYPE = applyType, LEGALSTATUS = status, APPLYDATE = DateTime.Parse(applyDate), IsStatistics = isStatistics });
        }

        /// <summary>Runs 统计 and returns 项目 = 数量 for every row.</summary>
        private static string Counts(frmStatistical form)
        {
            Ui.Run(() => Ui.Call(form, "btnStatistic_Click"));
            DataTable dt = (DataTable)Ui.Get<DataGridView>(form, "dgvResult").DataSource;
            // Rows are joined in grid order, so the expected strings also fix the order of the
            // items, starting with 国内专利.
            return string.Join(" ", dt.Rows.Cast<DataRow>().Select(r => r["项目"] + "=" + r["数量"]));
        }

        [Fact]
        public void ToolbarOpensStatisticsCountingTheCheckedUnitsWithoutExcludedPatentsRefusingNoneAndHelp()
        {
            Seed();
            frmMain main = new frmMain();
            main.Show();
            Client.UI.Contorls.UITabControl tabs = Ui.Get<Client.UI.Contorls.UITabControl>(main, "uiTabControl1");
            Client.UI.Contorls.UIToolBar bar = Ui.Get<Client.UI.Contorls.UIToolBar>(main, "uiToolBar1");
            bar.SelectIndex(3);
            frmStatistical form = Assert.IsType<frmStatistical>(tabs.SelectedTab.Controls[0]);
            Assert.Equal("国内专利=2 国防专利=1 国际专利=0 申请=1 授予=1 无效=1 专利权终止=0 申请阶段失效=0 合计=3 合计（按申请日期）=1 合计（按注册日期）=1 合计（按登记日期）=1", Counts(form));

            // Nodes[0] is top unit 100 and its first child is unit 200. Unchecking it removes unit
            // 200's patent and imported patent, so 国内专利 goes from 2 to 1, 无效 from 1 to 0, 合计 from
            // 3 to 2 and 合计（按申请日期） from 1 to 0.
            Ui.Get<ucframeLeft>(form, "ucframeLeft1").Nodes[0].Nodes[0].Checked = false;
            Assert.Equal("国内专利=1 国防专利=1 国际专利=0 申请=1 授予=1 无效=0 专利权终止=0 申请阶段失效=0 合计=2 合计（按申请日期）=0 合计（按注册日期）=1 合计（按登记日期）=1", Counts(form));

            Ui.Get<ucframeLeft>(form, "ucframeLeft1").Clear();
            // With no unit left in the tree, the count is refused with one message and no result.
            Ui.Run(() => Ui.Call(form, "btnStatistic_Click"));
            Assert.Equal(new[] { "请选择要统计的单位" }, Ui.Messages);

            // Index 6 of the toolbar opens the help tab. Its only TextBox must be read-only and
            // must describe 统计.
            bar.SelectIndex(6);
            TextBox help = Assert.IsType<frmHelp>(tabs.SelectedTab.Controls[0]).Controls.OfType<TextBox>().Single();
            Assert.True(help.ReadOnly);
            Assert.Contains("统计：", help.Text);
            main.Dispose();
        }
    }
}
