/*
 * Tests of exporting and importing a data package through frmExport, using a temp zip path shared
 * by every test of the class. The export test fills units, every record kind and an attachment
 * file, and exports them. It then resets the database to stand for the superior's, which holds one
 * top unit, and imports the package, checking every table and the restored file. Other tests check
 * that only ticked units and kinds are exported, that empty selections write nothing, and that
 * packages without record files, or a missing file, change nothing. Run opens the form, fills the
 * path box, applies optional ticks and then calls the button handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PatentReport.Main;
using ICSharpCode.SharpZipLib.Zip;
using M = PatentReport.Model;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>导入导出 (frmExport + frmProcess): a data package exported and imported again.</summary>
    [Collection(TestDb.Collection)]
    public class ExportTests
    {
        private static readonly BLLFactory Bll = new BLLFactory();
        /// <summary>
        /// One GUID per test run; it serves as the patent's key and makes the zip name unique.
        /// </summary>
        private static readonly Guid Pguid = Guid.NewGuid();
        /// <summary>
        /// Every test writes this same package path, so each export replaces the previous one.
        /// </summary>
        private static readonly string Zip = Path.Combine(Path.GetTempPath(), "k" + Pguid.ToString("N") + ".zip");

        private static void Unit(string code, string parent)
        {
            // A PLEGALCODE of "-1" makes a top unit; the import test shows such a unit, A1, being
            // placed under the importing database's own top unit.
            Bll.OrganizationalsBll.Add(new M.Organizationals { LEGALCODE = code, UNITCODE = code, UNITFULLNAME = "单位" + code, UNITSHORTNAME = code, PLEGALCODE = parent });
            TestDb.LoadUnits();
        }

        /// <summary>frmExport loaded as on its tab (every unit ticked), pick changes the choices, then the button.</summary>
        private static frmExport Run(string field, string path, string handler, Action<frmExport> pick = null)
        {
            frmExport frm = new frmExport();
            frm.Show();
            // The path is typed before the ticks are changed and before the handler runs, because
            // the handler reads it from this box.
            Ui.Get<TextBox>(frm, field).Text = path;
            if (pick != null) pick(frm);
            Ui.Run(() => Ui.Call(frm, handler));
            return frm;
        }

        private static int Count(string sql)
        {
            return Bll.PatentsBll.Exists(sql);
        }

        [Fact]
        public void ExportedPackageOfTwoUnitsImportsIntoAnEmptiedDatabaseWithItsRowsAndAttachment()
        {
            TestDb.Reset();
            // A1 is a top unit with B2 below it, and both start ticked on the export tab.
            Unit("A1", "-1");
            Unit("B2", "A1");
            DateTime d = new DateTime(2020, 3, 4);
            // All four dates are set, so the patent row travels with its date columns filled.
            Bll.PatentsBll.Add(new M.Patents { PGUID = Pguid, PATENTNAME = "泵", PATENTNO = "ZL1", APPLYTYPE = "10030002", LEGALCODE = "B2", oldSummary = "摘要", APPLYDATE = d, ACCREDITDATE = d, ENDDATE = d, LEGALDATE = d });
            Bll.LawsBll.Add(new M.Laws { PGUID = Pguid, LAWSTATUS = 3, CHANGEDATE = d, DESCRIPTION = "授权" });
            Bll.ImplementsBll.Add(new M.Implements { PGUID = Pguid, IMPLEMENTTYPE = 1, LICENSEFEE = 1.5, TRANSFERFEE = 2.5, EFFECTIVEDATE = d });
            Bll.DecryptsBll.Add(new M.Decrypts { PGUID = Pguid, OPERATE = "解密", CURRENTLEVEL = 1, CHANGEDATE = d, CREATEDATE = d });
            // The attachment path is relative to the program folder, and a file is written there
            // so that the package can carry it.
            string file = "Patents\\" + Pguid + "\\证书.txt";
            Bll.AttachmentsBll.Add(new M.Attachments { PGUID = Pguid, FILEPATH = file, ATTACHMENTTYPE = "1" });
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Patents\\" + Pguid);
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + file, "证书");
            Bll.TrademarksBll.Add(new M.Trademarks { PGUID = Guid.NewGuid(), TRADEMARKNAME = "商标", TRADEMARKNO = "T1", LEGALCODE = "A1", REGISTERDATE = d });
            Bll.SoftwaresBll.Add(new M.Softwares { PGUID = Guid.NewGuid(), SOFTWARENAME = "软件", SOFTWARENO = "S1", LEGALCODE = "B2", REGISTERDATE = d });
            // The report's fractional values 1.5 and 0.25 are checked again after the import.
            Bll.ReportsBll.Add(new M.Reports { legalcode = "A1", ryear = "2020", rquarter = "1", a_1_1 = 7, e_1_1 = 1.5, f_2_2 = 0.25, createdate = d });

            Run("txtExportPath", Zip, "btnExport_Click").Dispose();
            Assert.Equal(new[] { "导出成功！" }, Ui.Messages);

            // The superior's own database: its top unit only, no attachment folder.
            TestDb.Reset();
            // The attachment folder is deleted, so the file read at the end can only come from the
            // package.
            Directory.Delete(AppDomain.CurrentDomain.BaseDirectory + "Patents\\" + Pguid, true);
            Unit("S0", "-1");
            frmExport import = Run("txtImportPath", Zip, "btnImport_Click");
            // The message gives, for each kind, its total and its successes, one of each here.
            Assert.Equal(new[] { "自主专利共1;成功1软件著作权共1;成功1商标共1;成功1报表共1;成功1" }, Ui.Messages);
            // S0 plus the imported A1 and B2 make three units.
            Assert.Equal(3, pub.organData.Tables[0].Rows.Count);
            import.Dispose();

            // A1 was a top unit where it came from, and it now sits under S0, the only top unit
            // here; B2 keeps A1 as its parent.
            Assert.Equal(1, Count("select count(*) from Organizationals where LEGALCODE='A1' and PLEGALCODE='S0'"));
            Assert.Equal(1, Count("select count(*) from Organizationals where LEGALCODE='B2' and PLEGALCODE='A1'"));
            // CHECKSTATE was never set when the patent was added, yet after the import it is 1.
            Assert.Equal(1, Count("select count(*) from Patents where PGUID={" + Pguid + "} and oldSummary='摘要' and LEGALCODE='B2' and CHECKSTATE=1"));
            Assert.Equal(1, Count("select count(*) from Laws where PGUID={" + Pguid + "} and LAWSTATUS=3 and DESCRIPTION='授权'"));
            Assert.Equal(1, Count("select count(*) from Implements where PGUID={" + Pguid + "} and LICENSEFEE=1.5 and TRANSFERFEE=2.5"));
            Assert.Equal(1, Count("select count(*) from Decrypts where PGUID={" + Pguid + "} and OPERATE='解密'"));
            Assert.Equal(1, Count("select count(*) from Attachments where PGUID={" + Pguid + "} and FILEPATH='" + file + "'"));
            Assert.Equal(1, Count("select count(*) from Trademarks where TRADEMARKNO='T1' and LEGALCODE='A1'"));
            Assert.Equal(1, Count("select count(*) from Softwares where SOFTWARENO='S1' and LEGALCODE='B2'"));
            Assert.Equal(1, Count("select count(*) from Reports where legalcode='A1' and ryear='2020' and a_1_1=7 and e_1_1=1.5 and f_2_2=0.25"));
            Assert.Equal("证书", File.ReadAllText(Application.StartupPath + "\\" + file));
            Directory.Delete(Application.StartupPath + "\\Patents\\" + Pguid, true);
        }

        /// <summary>The package's files, by name below its top folder, with their text.</summary>
        private static Dictionary<string, string> Entries(string zip)
        {
            // Backslashes become '/', and the name is cut after its first '/', dropping the top
            // folder. For example, "pkg/XmlData/SoftData.xml" becomes "XmlData/SoftData.xml".
            using (ZipFile zf = new ZipFile(zip))
                return zf.Cast<ZipEntry>().ToDictionary(e => e.Name.Replace('\\', '/').Split(new[] { '/' }, 2)[1], e => new StreamReader(zf.GetInputStream(e)).ReadToEnd());
        }

        [Fact]
        public void ExportTakesTheTickedUnitsAndKindsOnlyAndWritesNothingWhenTheyHoldNoRecords()
        {
            TestDb.Reset();
            Unit("A1", "-1");
            Unit("B2", "A1");
            // C3 has a null parent, neither "-1" nor a unit code, and its row is still exported
            // while A1 is unticked.
            Unit("C3", null);
            Guid soft = Guid.NewGuid();
            Bll.TrademarksBll.Add(new M.Trademarks { PGUID = Guid.NewGuid(), TRADEMARKNO = "T1", LEGALCODE = "A1" });
            Bll.SoftwaresBll.Add(new M.Softwares { PGUID = soft, SOFTWARENO = "S1", LEGALCODE = "B2" });
            Bll.AttachmentsBll.Add(new M.Attachments { PGUID = soft, FILEPATH = "Softwares\\" + soft + "\\a.txt", ATTACHMENTTYPE = "1" });
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Softwares\\" + soft);
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "Softwares\\" + soft + "\\a.txt", "a");
            // Only the first node, A1, is unticked, and B2 stays ticked. Attachments are turned
            // off, so the software's attachment file must not be in the package.
            Action<frmExport> onlyB2 = f =>
            {
                Ui.Get<ucframeLeft>(f, "ucframeLeft1").Nodes[0].Checked = false;
                Ui.Get<CheckBox>(f, "chkAttachment").Checked = false;
            };
            Run("txtExportPath", Zip, "btnExport_Click", onlyB2).Dispose();
            Assert.Equal(new[] { "导出成功！" }, Ui.Messages);
            Dictionary<string, string> files = Entries(Zip);
            // T1 belongs to the unticked A1, so no trademark file is written. Only the unit list
            // and the software data of B2 remain.
            Assert.Equal(new[] { "XmlData/Organizational.xml", "XmlData/SoftData.xml" }, files.Keys.OrderBy(k => k));
            Assert.DoesNotContain("<legalcode>A1<", files["XmlData/Organizational.xml"]);
            Assert.Contains("<legalcode>C3<", files["XmlData/Organizational.xml"]);
            Assert.Contains("<registerno>S1<", files["XmlData/SoftData.xml"]);

            // With software also unticked, nothing is left to export, so the form reports an empty
            // export. The package that the earlier export wrote at this path is gone afterwards.
            Run("txtExportPath", Zip, "btnExport_Click", f => { onlyB2(f); Ui.Get<CheckBox>(f, "chkSoftware").Checked = false; }).Dispose();
            Assert.Equal(new[] { "导出的数据不能为空！" }, Ui.Messages);
            Assert.False(File.Exists(Zip));
        }

        [Fact]
        public void ImportOfAPackageWithoutRecordFilesOrOfNoFileChangesNothing()
        {
            TestDb.Reset();
            Unit("S0", "-1");
            // The package is built by hand under a random temp folder, with only a unit list and
            // no record files.
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "pkg", "XmlData"));
            new PatentReport.XML.Organizational().Write(new[] { new M.Organizationals { LEGALCODE = "A1", PLEGALCODE = "-1" } }, Path.Combine(root, "pkg", "XmlData", "Organizational.xml"));
            // The whole root folder is zipped, so entries start with the pkg folder, as in an
            // exported package.
            new PatentReport.Utility.ZipClass().ZipPath(root, Zip);

            Run("txtImportPath", Zip, "btnImport_Click").Dispose();
            Assert.Equal(new[] { "不存在需要导入的文件!" }, Ui.Messages);
            // Importing a path that does not exist asks for a package instead of importing.
            Run("txtImportPath", Zip + ".none", "btnImport_Click").Dispose();
            Assert.Equal(new[] { "请选择要导入的数据包" }, Ui.Messages);
            // Neither import added A1, so S0 is still the only unit.
            Assert.Equal(1, Count("select count(*) from Organizationals"));
        }
    }
}
