/*
 * Tests of the 自主专利 panel: importing a filled-in copy of the template, overwriting duplicates
 * through frmRepeate, exporting to .xlsx and batch review. xUnit builds a new instance for each
 * test, so the constructor gives every test a fresh database with unit U1 and two categories, plus
 * the panel hosted on a shown form with U1 selected; Dispose closes that form. Row gives one valid
 * record keyed by template headings, and Sheet writes such records into a copy of the template.
 * Click presses a panel button and answers the dialogs that follow: message boxes and frmWait are
 * left alone, the program's own dialogs go to the answer given, and any other form is treated as
 * the file dialog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using PatentReport.Main;
using PatentReport.Utility;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>自主专利: import from the template, overwrite through frmRepeate, export, batch review.</summary>
    [Collection(TestDb.Collection)]
    public class PatentExcelTests : IDisposable
    {
        private static readonly BLLFactory Bll = new BLLFactory();

        /// <summary>
        /// The panel is a control, so it is placed on a form that is shown before it is
        /// initialised.
        /// </summary>
        private readonly Form host = new Form();
        private readonly ucframeRightPatent p = new ucframeRightPatent();

        /// <summary>A unit and two categories registered, the 自主专利 panel shown with the unit picked.</summary>
        public PatentExcelTests()
        {
            TestDb.Reset();
            // The unit's full name 一所 and the category names 技术A and 背景A are the texts that Row
            // puts in the sheet. The import turns them back into U1, 101 and 201.
            Bll.OrganizationalsBll.Insert("insert into Organizationals(LEGALCODE,UNITFULLNAME,PLEGALCODE) values('U1','一所','-1')");
            Bll.ClassifyBll.Insert("insert into Classify(CODE,NAME,PCODE,TYPENAME,VERSIONID,ROOTFLAG) values(101,'技术A',0,'技术',1,1)");
            Bll.ClassifyBll.Insert("insert into Classify(CODE,NAME,PCODE,TYPENAME,VERSIONID,ROOTFLAG) values(201,'背景A',0,'背景',1,1)");
            TestDb.LoadUnits();
            // As in the program, the workers' completions come back to the UI thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            host.Controls.Add(p);
            host.Show();
            p.InitializeDefault(pub.organData);
            ucframeLeft left = Ui.Get<ucframeLeft>(p, "ucframeLeft1");
            // Imported patents go to the selected unit, which is why they are expected with
            // LEGALCODE U1.
            left.SelectedNode = left.Nodes[0];
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private static Dictionary<string, object> Row(string name, string no)
        {
            // The same date serves as both the application date and the legal-status change date.
            DateTime applied = new DateTime(2020, 3, 1);
            return new Dictionary<string, object> { { "专利名称", name }, { "专利号", no }, { "申请（专利权）人", "一所" }, { "发明人", "张三" },
                { "申请类型", "国内专利" }, { "专利类型", "发明专利" }, { "申请日期", applied }, { "法律状态", "申请" }, { "法律状态变更日期", applied },
                { "应用技术领域（技术类）", "技术A" }, { "项目背景", "背景A" }, { "密级", "秘密" } };
        }

        /// <summary>The template beside the exe filled in as a user does (dates as date cells), saved as a new file.</summary>
        private static string Sheet(params Dictionary<string, object>[] rows)
        {
            XSSFWorkbook book;
            using (FileStream fs = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "自主专利模板.xlsx")))
                book = new XSSFWorkbook(fs);
            ISheet sheet = book.GetSheet("Sheet1");
            ICellStyle date = book.CreateCellStyle();
            date.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                // Cells are written only under headings that the record has, so a missing key
                // leaves the cell empty, while an empty name is written as an empty string cell.
                foreach (ICell head in sheet.GetRow(0))
                {
                    object v;
                    if (!rows[r].TryGetValue(head.StringCellValue, out v)) continue;
                    ICell c = row.CreateCell(head.ColumnIndex);
                    if (v is DateTime) { c.SetCellValue((DateTime)v); c.CellStyle = date; }
                    else c.SetCellValue((string)v);
                }
            }
            // Each call writes a new temp file, and the template beside the exe is never changed.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (FileStream fs = File.Create(file))
                book.Write(fs);
            return file;
        }

        /// <summary>Clicks a button of the panel, picks file in its file dialog and hands other dialogs to answer.</summary>
        private void Click(string button, string file, Func<Form, DialogResult> answer = null)
        {
            Ui.Run(() => Ui.Call(p, button), f =>
            {
                // Every dialog, the import's message boxes too, belongs to the UI thread.
                Assert.False(f.InvokeRequired, f.Text);
                // Message boxes and the wait form are left unanswered.
                if (f is frmWait || f.GetType().Name == "MessageBoxForm") return DialogResult.None;
                // Dialogs from the program's own assembly, such as frmRepeate or a question, go to
                // the answer passed in.
                if (f.GetType().Assembly == typeof(frmWait).Assembly) return answer(f);
                // Posted, so that a question the dialog asks in turn (overwrite?) is answered too.
                f.BeginInvoke(new Action(() => Ui.PickFile(f, file)));
                return DialogResult.None;
            });
        }

        private static DataTable Patents()
        {
            // Ordering by PATENTNO puts ZL1 first, which the checks of Rows[0] rely on.
            return Bll.PatentsBll.SelectInDataSet("select * from Patents order by PATENTNO").Tables[0];
        }

        [Fact]
        public void ImportRefusesASheetWithAnInvalidRowAndAddsTheValidRowsToTheUnit()
        {
            // The middle record has no name, so the whole sheet is refused and not even the two
            // valid records are stored.
            Click("btnIn_Click", Sheet(Row("甲", "ZL1"), Row("", "ZL2"), Row("乙", "ZL3")));
            Assert.Equal(new[] { "数据校验失败" }, Ui.Messages);
            string log = File.ReadAllText(Ui.Get<string>(p, "excelExportLog"));
            // The log names the failing patent number followed by the broken rule; line ends are
            // made \r\n before matching.
            Assert.Contains("校验未通过；专利号:ZL2\r\n专利名称不能为空", log.Replace(Environment.NewLine, "\r\n"));
            Assert.Empty(Patents().Rows);

            Click("btnIn_Click", Sheet(Row("甲", "ZL1"), Row("乙", "ZL3")));
            Assert.Equal(new[] { "导入完成，新增2条，覆盖0条,失败0条" }, Ui.Messages);
            DataTable t = Patents();
            Assert.Equal(new[] { "甲", "乙" }, t.Rows.Cast<DataRow>().Select(r => r["PATENTNAME"]));
            DataRow a = t.Rows[0];
            // For example, 国内专利 becomes 10030001, 发明专利 becomes 10040001, 申请 becomes 10080001 and
            // 秘密 becomes PLEVEL 1. A domestic patent stores STATENAME as "", and new rows start at
            // CHECKSTATE 0.
            Assert.Equal(new object[] { "U1", "10030001", "10040001", "", new DateTime(2020, 3, 1), 10080001, "101", "201", 1, 0 },
                new[] { a["LEGALCODE"], a["APPLYTYPE"], a["PATENTTYPE"], a["STATENAME"], a["APPLYDATE"], a["LEGALSTATUS"], a["APPTECHNOLOGY"], a["PROJECTBACKGROUND"], a["PLEVEL"], a["CHECKSTATE"] });
            // Each imported patent also gets a Laws row with its legal status.
            Assert.Equal(1, Bll.LawsBll.Exists("select count(*) from Laws where LAWSTATUS=10080001 and PGUID={" + a["PGUID"] + "}"));
            Assert.Equal(2, Ui.Get<ListView>(p, "listView1").Items.Count);
        }

        private static string[] Names()
        {
            return Patents().Rows.Cast<DataRow>().Select(r => (string)r["PATENTNAME"]).ToArray();
        }

        [Fact]
        public void ImportOverwritesTheDuplicatesChosenInFrmRepeateAndCountsAFailedOverwriteAsFailed()
        {
            Click("btnIn_Click", Sheet(Row("甲", "ZL1"), Row("乙", "ZL2")));
            string file = Sheet(Row("甲改", "ZL1"), Row("乙改", "ZL2"), Row("丙", "ZL3"));
            string[] listed = null;
            bool onUiThread = false;
            // frmRepeate lists the duplicates ZL1 and ZL2; only ZL1 is ticked before confirming.
            // The expected result is ZL1 overwritten, ZL2 kept and ZL3 added, which gives 新增1, 覆盖1
            // and 失败0.
            Click("btnIn_Click", file, f =>
            {
                onUiThread = !f.InvokeRequired;
                CheckedListBox box = Ui.Get<CheckedListBox>(f, "checkedListBox1");
                listed = box.Items.Cast<string>().ToArray();
                box.SetItemChecked(0, true);
                Ui.Call(f, "btnSelected_Click");
                return DialogResult.None;
            });
            Assert.True(onUiThread);
            Assert.Equal(new[] { "ZL1", "ZL2" }, listed);
            Assert.Equal(new[] { "导入完成，新增1条，覆盖1条,失败0条" }, Ui.Messages);
            Assert.Equal(new[] { "甲改", "乙", "丙" }, Names());

            // Yes overwrites all; one whose stored row has lost its PGUID makes updateExcel return false.
            Bll.PatentsBll.Update("update Patents set PGUID=null where PATENTNO='ZL2'");
            // All three numbers now exist. ZL1 and ZL3 are overwritten, and ZL2 fails; its name
            // was already 乙, so Names cannot tell the two cases apart.
            Click("btnIn_Click", Sheet(Row("甲", "ZL1"), Row("乙", "ZL2"), Row("丙丙", "ZL3")), f => DialogResult.Yes);
            Assert.Equal(new[] { "导入完成，新增0条，覆盖2条,失败1条" }, Ui.Messages);
            Assert.Equal(new[] { "甲", "乙", "丙丙" }, Names());
        }

        [Fact]
        public void ExportWritesTheListedPatentsToAnXlsxWithNamesForCodes()
        {
            Click("btnIn_Click", Sheet(Row("甲", "ZL1"), Row("乙", "ZL2")));
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // The file dialog is answered with a new path, so the export writes a new file.
            Click("btnOut_Click", file);
            Assert.Equal(new[] { "导出成功" }, Ui.Messages);
            // The first row of the exported file gives the column names, which is why the columns
            // are read by headings.
            DataTable t = ExcelNpoiHelper.ImportExcelAllToDt(file);
            Assert.Equal(new[] { "ZL1", "ZL2" }, t.Rows.Cast<DataRow>().Select(r => r["专利号"]));
            DataRow a = t.Rows[0];
            Assert.Equal(new object[] { "甲", "国内专利", "发明专利", "申请", "技术A", "背景A", "秘密", "U1" },
                new[] { a["专利名称"], a["申请类型"], a["专利类型"], a["法律状态"], a["应用技术领域（技术类）"], a["项目背景"], a["密级"], a["法人代码"] });
            // The application date comes back as text and is parsed before it is compared.
            Assert.Equal(new DateTime(2020, 3, 1), DateTime.Parse((string)a["申请日期"]));

            // The same file, held open by another program, cannot be written: the export says so.
            using (File.Open(file, FileMode.Open, FileAccess.Read, FileShare.None))
                Click("btnOut_Click", file);
            Assert.StartsWith("导出失败：", Ui.Messages.Last());
        }

        [Fact]
        public void BatchReviewPassesTheCompletePatentFailsTheIncompleteOneAndLogsIt()
        {
            Click("btnIn_Click", Sheet(Row("甲", "ZL1"), Row("乙", "ZL2")));
            // An international patent without a country (STATENAME null) is incomplete.
            Bll.PatentsBll.Update("update Patents set APPLYTYPE='10030003', STATENAME=null where PATENTNO='ZL2'");
            string log = null;
            // The review dialog holds the path of its log, which is read from it before it closes.
            Ui.Run(() => Ui.Call(p, "btnCheck_Click"), f =>
            {
                if (f is frmcheckstate) log = Ui.Get<string>(f, "checkExportLog");
                return DialogResult.None;
            });
            Assert.Equal(new[] { "审核不通过，请查看问题并修改！" }, Ui.Messages);
            // The complete ZL1 passes with CHECKSTATE 1, and ZL2 fails with 2.
            Assert.Equal(new object[] { 1, 2 }, Patents().Rows.Cast<DataRow>().Select(r => r["CHECKSTATE"]));
            // The log's first two lines name the patent and the rule it broke.
            Assert.Equal(new[] { "类型：自主专利；专利号：ZL2", "申请类型为‘国际专利’时，国别组织不能为空" }, File.ReadAllLines(log).Take(2));
        }
    }
}
