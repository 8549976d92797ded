/*
 * Drives the 报表 tab of the main window through its private click handlers and checks both the
 * report rows stored for unit P and the figures shown on screen. The constructor resets the shared
 * test database, seeds a three-unit tree, opens frmMain, and selects the report tab, year, period
 * and top unit. The tests must therefore run after that setup, and they read results back through
 * Saved and Shown. Patent writes Patents and optional Implements rows linked by a shared PGUID, so
 * each test controls exactly what the statistics see.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PatentReport.Main;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>报表 tab (ucReport): compute, show, edit, sum, clear and export a unit's report.</summary>
    [Collection(TestDb.Collection)]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// Used only to run raw SQL inserts and to read rows back. It is not the code under test.
        /// </summary>
        private readonly PatentReport.BLL.Reports reports = new PatentReport.BLL.Reports();
        private readonly frmMain main;
        private readonly ucReport report;

        /// <summary>Units P (top), C1 and C2 under it; the main window opens on 报表 for 2023 上半年 with P selected.</summary>
        public ReportTests()
        {
            // Every test starts from an emptied database, so row counts and sums depend only on
            // what this class inserts.
            TestDb.Reset();
            // PLEGALCODE '-1' makes P the root, so it becomes tree.Nodes[0], with C1 and C2 as its
            // children.
            foreach (string unit in new[] { "'P','总部','-1'", "'C1','一分厂','P'", "'C2','二分厂','P'" })
                reports.Insert("insert into Organizationals (LEGALCODE,UNITFULLNAME,PLEGALCODE) values (" + unit + ")");
            main = new frmMain();
            main.Show();
            Ui.Get<Client.UI.Contorls.UITabControl>(main, "uiTabControl1").SelectTab("报表");
            report = Ui.Get<ucReport>(main, "ucReport1");
            // The year is typed as text. An empty year is what
            // AStatisticRunOrASumWithoutAYearSaysWhyItStopped relies on to make parsing fail.
            Ui.Get<ComboBox>(report, "cboYear").Text = "2023";
            // Index 1 is the period stored as rquarter "2" and shown as 上半年. That is why Saved
            // defaults to "2".
            Ui.Get<ComboBox>(report, "cboQuarter").SelectedIndex = 1;
            ucframeLeft tree = Ui.Get<ucframeLeft>(report, "ucframeLeft1");
            // Selecting the node is what makes P the unit that every button acts on.
            tree.SelectedNode = tree.Nodes[0];
        }

        public void Dispose()
        {
            main.Dispose();
        }

        private PatentReport.Model.Reports Saved(string unit, string quarter = "2")
        {
            // Returns null when no row exists for the unit and period. The clear and refused-edit
            // checks rely on that.
            return reports.SelectByObject("select * from reports where legalcode='" + unit + "' and ryear='2023' and rquarter='" + quarter + "'");
        }

        /// <summary>The report on screen: parameter name to value.</summary>
        private string Shown(string parameter)
        {
            // reportViewer1 is fetched untyped, and its inner ListView holds one row per report
            // parameter.
            ListView list = Ui.Get<ListView>(Ui.Get(report, "reportViewer1"), "m_List");
            // Single throws if a parameter is missing or repeated. SubItems[2] is the value
            // column, matching the third field of an exported CSV line.
            return list.Items.Cast<ListViewItem>().Single(i => i.Text == parameter).SubItems[2].Text;
        }

        private void Patent(string name, string applytype, string patenttype, string apply, string accredit, string unit = "P", int isStatistics = 0, string implement = null)
        {
            string guid = "{" + Guid.NewGuid() + "}";
            // PGUID links this patent to its Implements row. The braces give the GUID literal form
            // this SQL uses.
            reports.Insert("insert into Patents (PATENTNAME,APPLYTYPE,PATENTTYPE,STATENAME,APPLYDATE,ACCREDITDATE,ENDDATE,LEGALCODE,PGUID,IsStatistics) values ('" + name + "','" + applytype + "','" + patenttype + "','"
                + (name == "pct" ? "0701" : "") + "',#" + apply + "#," + (accredit == null ? "null" : "#" + accredit + "#") + ",#1900-01-01#,'" + unit + "'," + guid + "," + isStatistics + ")");
            if (implement != null)
                reports.Insert("insert into Implements (IMPLEMENTTYPE,TRANSFERFEE,LICENSEFEE,EFFECTIVEDATE,PGUID) values (" + implement + "," + guid + ")");
        }

        [Fact]
        public void AutoStatisticsStoresAndShowsTheUnitsCountsForThePeriodAndLastYearAndExports()
        {
            // Of these seven rows, only fm, wg and pct belong to P, apply in the first half of
            // 2023 and have IsStatistics 0. That matches the expected a_1_1 of 3, while excluded,
            // july and other unit fall outside.
            Patent("fm", "10030001", "10040001", "2023-02-10", "2023-05-01");
            Patent("xx", "10030001", "10040002", "2022-03-01", "2022-06-01", implement: "10060003,1000,500,#2023-04-01#");
            Patent("wg", "10030002", "10040003", "2023-03-01", null);
            Patent("pct", "10030003", "10040001", "2023-01-05", null, implement: "10060005,300,0,#2023-06-30 20:00:00#");
            Patent("excluded", "10030001", "10040001", "2023-03-03", null, isStatistics: 1);
            Patent("july", "10030001", "10040001", "2023-07-01", null);
            Patent("other unit", "10030001", "10040001", "2023-02-02", null, "C1");
            // btnOK_Click runs the automatic statistics for P and the selected period, then stores
            // and shows the result.
            Ui.Run(() => Ui.Call(report, "btnOK_Click"));

            PatentReport.Model.Reports r = Saved("P");
            Assert.Equal(new[] { 3, 2, 0, 1, 1, 1, 1 }, new[] { r.a_1_1, r.a_2_1, r.a_2_xx_1, r.a_2_wg_1, r.a_3_1, r.a_4_1, r.a_5_1 });
            Assert.Equal(new[] { 1, 0, 1, 0 }, new[] { r.a_1_2, r.a_2_2, r.a_2_xx_2, r.a_3_2 });
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { r.b_1_1, r.b_2_1, r.b_1_2, r.b_2_xx_2 });
            Assert.Equal(new[] { 2, 1, 1, 1 }, new[] { r.c_1_1, r.c_2_1, r.c_2_xx_1, r.c_1_2 });
            // transfers of 实用新型 and 外观设计 stay out of the 国防 (gf) and 国际 (gj) slots
            Assert.Equal(new[] { 2, 1, 0, 1 }, new[] { r.d_1_1, r.d_2_1, r.d_3_1, r.d_4_1 });
            // 1800 equals the implement fees summed, 1000 + 500 + 300. 300 is pct's transfer fee
            // alone.
            Assert.Equal(new[] { 1800.0, 300.0, 0.0 }, new[] { r.e_1_1, r.e_2_1, r.f_3_1 });
            // Reads the form's private model to prove it was reloaded for the stored period, not
            // just for the combo box text.
            Assert.Equal("2", Ui.Get<PatentReport.Model.Reports>(report, "currentreportModels").rquarter);
            Assert.Equal("上半年", Shown("rquarter"));
            Assert.Equal("总部", Shown("unitfullname"));
            Assert.Equal("1", Shown("transfer_gj_num"));

            string file = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid() + ".csv");
            // The second argument handles each form the save click opens. The file name goes into
            // the save dialog, and the following message box is left to be recorded.
            Ui.Run(() => Ui.Call(report, "btnSave_Click"), f => SaveAs(f, file));
            Assert.Equal(new[] { "导出成功" }, Ui.Messages);
            // An exported line is parameter name, caption and value, so the stored a_1_1 of 3
            // appears as apply_all_num.
            Assert.Contains("apply_all_num,合计申请数,3", File.ReadAllLines(file));
            File.Delete(file);
        }

        private static DialogResult SaveAs(Form dialog, string file)
        {
            // Returns None without touching the message box, so its text still reaches
            // Ui.Messages.
            if (dialog.GetType().Name == "MessageBoxForm")
                return DialogResult.None;
            // Takes the first editable combo box in the dialog as the file-name field.
            Control name = All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = file;
            ((IButtonControl)dialog.AcceptButton).PerformClick();
            return DialogResult.None;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Flattens the control tree depth-first, each parent before its descendants, so nested
            // dialog fields are found.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>修改 hands the shown figures to frmReportEdit; OK stores the edited row under the chosen period.</summary>
        [Fact]
        public void ModifyStoresTheEditedFiguresAndRefusesText()
        {
            // Loads the empty report first, so the edit form receives zeros.
            Ui.Run(() => Ui.Call(report, "brnRefresh_Click"));
            Ui.Run(() => Ui.Call(report, "btnModify_Click"), f =>
            {
                if (!(f is frmReportEdit))
                    return DialogResult.None;
                DataGridView grid = Ui.Get<DataGridView>(f, "dataGridView1");
                // Row 0, column 1 is the value of 专利申请量合计, which is stored as a_1_1.
                Assert.Equal("0", grid.Rows[0].Cells[1].Value);
                grid.Rows[0].Cells[1].Value = "abc";
                // Wrapped in Ui.Run because the refusal shows a message box while the edit form
                // stays open.
                Ui.Run(() => Ui.Call(f, "btnOK_Click"));
                Assert.Equal(new[] { "“专利申请量合计”请填写整数" }, Ui.Messages);
                // A non-integer cell must stop the save entirely, leaving no row for P.
                Assert.Null(Saved("P"));
                grid.Rows[0].Cells[1].Value = "7";
                // Row 23, column 2 maps to e_1_2. A decimal is accepted there.
                grid.Rows[23].Cells[2].Value = "12.5";
                // Called directly because this OK succeeds and closes the form without a message.
                Ui.Call(f, "btnOK_Click");
                return DialogResult.None;
            });
            PatentReport.Model.Reports r = Saved("P");
            Assert.Equal(7, r.a_1_1);
            Assert.Equal(12.5, r.e_1_2);
            Assert.Equal("7", Shown("apply_all_num"));
            Assert.Equal("上半年", Shown("rquarter"));
        }

        /// <summary>汇总下级数据 without the unit itself sums the children's rows of the period; 清空 removes it.</summary>
        [Fact]
        public void CollectSumsTheSubUnitsReportsAndClearRemovesTheRow()
        {
            foreach (string unit in new[] { "C1", "C2" })
            {
                reports.Add(new PatentReport.Model.Reports { legalcode = unit, ryear = "2023", rquarter = "2", a_1_1 = unit == "C1" ? 2 : 5, e_2_2 = 1.5, f_1_1 = 0.25, f_3_1 = 4, createdate = DateTime.Now });
            }
            // A row in another period, quarter 4, must not enter the quarter-2 sum.
            reports.Add(new PatentReport.Model.Reports { legalcode = "C1", ryear = "2023", rquarter = "4", a_1_1 = 100, createdate = DateTime.Now });
            // Answering No to the "together with the selected unit" question sums only C1 and C2.
            Ui.Run(() => Ui.Call(report, "btnCollectData_Click"), f => (string)Ui.Get(f, "msgbox_text") == "是否连同选中单位一起汇总？" ? DialogResult.No : DialogResult.None);
            Assert.Contains("汇总完成", Ui.Messages);
            PatentReport.Model.Reports r = Saved("P");
            // Sums per field: a_1_1 is 2 + 5 = 7, e_2_2 is 1.5 + 1.5 = 3, f_1_1 is 0.25 + 0.25 =
            // 0.5, and f_3_1 is 4 + 4 = 8.
            Assert.Equal(7, r.a_1_1);
            Assert.Equal(3.0, r.e_2_2);
            Assert.Equal(0.5, r.f_1_1);
            Assert.Equal(8.0, r.f_3_1);
            Assert.Equal("7", Shown("apply_all_num"));

            Ui.Run(() => Ui.Call(report, "btnClear_Click"));
            // The confirmation names the selected unit's full name before the row is removed.
            Assert.Equal(new[] { "该操作将清空“总部”当前时期的报表，且不可恢复，是否继续？", "清空成功" }, Ui.Messages);
            Assert.Null(Saved("P"));
            // Clearing removes only P's row for the period, not the children's.
            Assert.NotNull(Saved("C1"));
        }

        /// <summary>自动统计 and 汇总下级数据 (with the unit itself) without a year say why they stopped.</summary>
        [Fact]
        public void AStatisticRunOrASumWithoutAYearSaysWhyItStopped()
        {
            Ui.Get<ComboBox>(report, "cboYear").Text = "";
            // The standard message of a FormatException from parsing the empty year text.
            string why = "Input string was not in a correct format.";
            Ui.Run(() => Ui.Call(report, "btnOK_Click"));
            Assert.Equal(new[] { "将对“总部”本级单位数据重新统计，数据会发生变化，是否继续？", why }, Ui.Messages);
            // Answering Yes takes the path that includes P itself. It still stops at the same
            // parse error.
            Ui.Run(() => Ui.Call(report, "btnCollectData_Click"), f => (string)Ui.Get(f, "msgbox_text") == "是否连同选中单位一起汇总？" ? DialogResult.Yes : DialogResult.None);
            Assert.Equal(why, Ui.Messages.Last());
            // The confirmation, then the statistics error, then the sum's error: three messages in
            // all.
            Assert.Equal(3, Ui.Messages.Count);
        }
    }
}
