/*
 * Drives unit registration and the import of an older version's data through the real forms
 * against a reset database. Save fills the code and name boxes before the save handler. Results
 * are checked by reading the Organizationals table back in insertion order and flattening each row
 * to pipe-joined text. The migration test builds an old-version folder with the sqlite3
 * command-line tool and points the history form at it. It then runs the worker body synchronously,
 * so every assertion sees the finished import.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PatentReport.Main;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>Units: 系统配置 (frmOrganizational) and the migration from an older version (frmHistory).</summary>
    [Collection(TestDb.Collection)]
    public class UnitsTests
    {
        private static DataTable Units()
        {
            // Rows are ordered by ID so they come back in the order they were inserted, which the
            // expected arrays depend on.
            return new PatentReport.BLL.Organizationals().SelectInDataSet("select LEGALCODE,PLEGALCODE,UNITFULLNAME from Organizationals order by ID").Tables[0];
        }

        private static string[] Rows(DataTable t)
        {
            // Each row becomes its values joined by '|'. For example, LEGALCODE 1002, PLEGALCODE
            // 1001 and name 分部 give 1002|1001|分部.
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        private static void Save(frmOrganizational frm, string code, string name)
        {
            Ui.Get<TextBox>(frm, "txtLEGALCODE").Text = code;
            Ui.Get<TextBox>(frm, "txtUNITFULLNAME").Text = name;
            Ui.Run(() => Ui.Call(frm, "btnSave_Click"));
        }

        [Fact]
        public void RegisteringATopUnitAndASubUnitOpensTheOtherTabsWithThatTree()
        {
            TestDb.Reset();
            frmMain main = new frmMain();
            main.Show();
            Client.UI.Contorls.UITabControl tabs = Ui.Get<Client.UI.Contorls.UITabControl>(main, "uiTabControl1");
            // With an empty database, the selected tab of a new main window holds
            // frmOrganizational.
            frmOrganizational frm = (frmOrganizational)tabs.SelectedTab.Controls[0];
            // Only the province is chosen, yet the later CITY check expects 130100 to be stored.
            Ui.Get<ComboBox>(frm, "cboPROVINCE").SelectedValue = "130000";
            Save(frm, "1001", "总部");
            // The add handler runs between the two saves, so the second save is a new unit. The
            // expected rows show it takes the first unit's code as its parent, while the first
            // unit got -1 as a top unit.
            Ui.Call(frm, "btnAdd_Click");
            Save(frm, "1002", "分部");
            // Only the message of the last save is expected.
            Assert.Equal(new[] { "保存成功" }, Ui.Messages);
            Assert.Equal(new[] { "1001|-1|总部", "1002|1001|分部" }, Rows(Units()));
            Assert.Equal("130100", new PatentReport.BLL.Organizationals().Select("select CITY from Organizationals where LEGALCODE='1001'"));
            // After both saves, the current unit is still the top unit and the cached unit table
            // holds both rows.
            Assert.Equal("1001", pub.CurrentOrganizationals.LEGALCODE);
            Assert.Equal(2, pub.organData.Tables[0].Rows.Count);

            // Now that a unit exists, switching to 自主专利 must raise no message. Its left tree shows
            // the top unit with the sub-unit as its only child.
            Ui.Run(() => tabs.SelectTab("自主专利"));
            Assert.Empty(Ui.Messages);
            Assert.Equal("自主专利", tabs.SelectedTab.Name);
            TreeNodeCollection tree = Ui.Get<ucframeLeft>(Ui.Get(main, "ucframeRight1"), "ucframeLeft1").Nodes;
            Assert.Equal("总部", tree.Cast<TreeNode>().Single().Text);
            Assert.Equal("分部", tree[0].Nodes.Cast<TreeNode>().Single().Text);
            main.Dispose();
        }

        [Fact]
        public void EmptyFieldsAndTakenCodesAreRefusedAndEditsUpdate()
        {
            TestDb.Reset();
            frmOrganizational frm = new frmOrganizational();
            // A name of a single space is refused like an empty one, and an empty code is refused
            // too. Neither attempt writes a row or fills pub.organData.
            Save(frm, "1001", " ");
            Assert.Equal(new[] { "请输入单位全称" }, Ui.Messages);
            Save(frm, "", "总部");
            Assert.Equal(new[] { "请输入法人代码" }, Ui.Messages);
            Assert.Empty(Units().Rows);
            Assert.Null(pub.organData);

            Save(frm, "1001", "总部");
            Ui.Call(frm, "btnAdd_Click");
            // After the add handler, saving code 1001 again counts as a new unit and is refused as
            // a duplicate.
            Save(frm, "1001", "分部");
            Assert.Equal(new[] { "法人代码已存在" }, Ui.Messages);
            Save(frm, "1002", "分部");
            ucframeLeft tree = Ui.Get<ucframeLeft>(frm, "ucframeLeft1");
            // Selecting the root node and raising the changed handler loads that unit for editing
            // and locks the code box. The next save then updates row 1001 in place instead of
            // adding a third row.
            tree.SelectedNode = tree.Nodes[0];
            Ui.Call(frm, "ucframeLeft1_Changed", new TreeViewEventArgs(tree.Nodes[0]));
            Assert.True(Ui.Get<TextBox>(frm, "txtLEGALCODE").ReadOnly);
            Save(frm, "1001", "总部二");
            Assert.Equal(new[] { "1001|-1|总部二", "1002|1001|分部" }, Rows(Units()));
            frm.Dispose();
        }

        /// <summary>A folder of the older version: unit.xml and Template\patent2.mdb in its schema.</summary>
        private static string OldFolder(string unitXml)
        {
            // A GUID without hyphens makes each folder unique, so test runs never share an old
            // database.
            string dir = Path.Combine(Path.GetTempPath(), "PatentReportHistory" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Template"));
            File.WriteAllText(Path.Combine(dir, "unit.xml"), unitXml);
            // The script creates the old tables using SQLite's loose typing, leaving many columns
            // untyped. It then inserts two patents with CORPID 200, a law row and an implement row
            // for patent 2, and one imported patent. The fees 1234.6, 0.5 and 3.75 have fractions
            // so the import's handling of decimals can be checked.
            string sql = "create table PATENT(id INTEGER,BATCHID INT,PATENTNO,PATENTNAME,APPLICANT,APPLYTYPE,PATENTTYPE,STATENAME INT,BULLETINNO,APPLYDATE DATETIME,ACCREDITDATE DATETIME,MAINSORTNO,SUBSORTNO,PRIORITY,ORIGINATOR,AGENT,SUMMARY,AUTHORITY,BACKGROUND INT,REMARK,COAPPLICANT,BUDGETDATE DATETIME,BUDGETNAME,BUDGET,IMAGE1,IMAGE2,IMAGE3,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME,ENDDATE DATETIME,APPLYAREA INT,IMPLEMENT,SCIENCE INT,BACKGROUNDTEXT,SCIENCEPRO,SCIENCETEXT);"
                + "create table LAWSTATUS(ID INTEGER,PATENTID INT,LAWSTATUS INT,CHANGEDATE DATETIME,DESCRIPTION,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME);"
                + "create table IMPLEMENT(ID INTEGER,PATENTID INT,IMPLEMENTTYPE INT,PRODUCTIONVALUE,UNIMPLEMENTEDREASON,LICENSEE,LICENSEFEE DOUBLE,TRANSFERTYPE,TRANSFEREE,TRANSFERFEE DOUBLE,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME,OPRTIME DATETIME);"
                + "create table INTROPATENT(ID INTEGER,BATCHID INT,PATENTNO,PATENTNAME,APPLICANT,APPLYTYPE INT,PATENTTYPE INT,STATENAME INT,INTROTYPE INT,INTRODATE DATETIME,INTROFEE DOUBLE,INTROREASON,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME,LAWSTATUS INT,CHANGEDATE DATETIME,APPDATE DATETIME,ACCREDITDATE DATETIME,ENDDATE DATETIME);"
                + "create table BRAND(ID INTEGER,BATCHID INT,BRANDNO,BRANDTNAME,BRANDREGDATE DATETIME,ISFAMOUS INT,COGNIZEDATE DATETIME,COGNIZEORGAN,BRANDIMAGE BLOB,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME,BRANDTYPE INT,ValidityPeriod DATETIME,SortCode,Proposer,IsNoted INT,ExtendValidityPeriod DATETIME,ConfirmDate DATETIME,ConfirmOrgan);"
                + "create table SOFTWARE(ID INTEGER,BATCHID INT,SOFTWARENO,SOFTWARENAME,SOFTWAREREGDATE DATETIME,BACKGROUND INT,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME);"
                + "create table BATCHINFO(ID INTEGER,BEGINDATE INT,ENDDATE INT,DESCRIPTION,CORPID INT,UNITNAME,USERID INT,USERNAME,OPRDATE DATETIME,STATE INT,STATEDATE DATETIME);"
                + "create table PATENTIMG(ID INTEGER,PATENTID INT,IMAGE BLOB);"
                + "create table CircuitDiagram(CircuitId INTEGER,Name,RegisterNo,ApplyDate DATETIME,PlacardDate DATETIME,PlacardNo,Sort,Structure,Technology,Purpose,Obligee,Nationality,Address,OOriginator,FinishDate DATETIME,CommercialDate DATETIME,UserId INT,UserName,CorpId INT,Unitname,OprDate DATETIME,BatchId INT);"
                + "create table INTELLECT(ID INTEGER,TITLE,CORPID INT,CREATEDATE DATETIME,CHECKUP INT,USERID INT,KEYWORD,CHECKIDEA,SORTNO INT,PROTECT INT,REMARK,BATCHID INT,ValidityPeriod DATETIME,EndValidityPeriod DATETIME,BelongTo,APPLYarea INT);"
                + "insert into PATENT(id,PATENTNO,PATENTNAME,APPLYTYPE,PATENTTYPE,APPLYDATE,CORPID) values(1,'ZL001','旧专利一','10030001','10040001','2010-01-02 00:00:00',200),(2,'ZL002','旧专利二','10030002','10040002','2011-03-04 00:00:00',200);"
                + "insert into LAWSTATUS(ID,PATENTID,LAWSTATUS,CHANGEDATE,DESCRIPTION) values(1,2,10080002,'2012-05-06 00:00:00','授权');"
                + "insert into IMPLEMENT(ID,PATENTID,IMPLEMENTTYPE,LICENSEFEE,TRANSFERFEE) values(1,2,10060003,1234.6,0.5);"
                + "insert into INTROPATENT(ID,PATENTNO,PATENTNAME,APPLYTYPE,PATENTTYPE,INTROFEE,CORPID) values(1,'YJ001','引进专利一',10030001,10040001,3.75,200);";
            // sqlite3 must be on the PATH. The database path is quoted in case the temp folder
            // contains spaces, and the script is sent through standard input.
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", "\"" + Path.Combine(dir, "Template", "patent2.mdb") + "\"") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process p = Process.Start(psi))
            {
                p.StandardInput.Write(sql);
                // Closing standard input lets sqlite3 finish and exit. WaitForExit then ensures
                // the file is complete before the folder is returned.
                p.StandardInput.Close();
                p.WaitForExit();
            }
            return dir;
        }

        /// <summary>
        /// 历史数据迁移 on frmOrganizational opens frmHistory; its worker runs on the folder. A
        /// failure goes on to the completion as BackgroundWorker hands it on, and Ui.Messages holds
        /// what that shows (a completion without failure restarts the application, so the test
        /// stops before it).
        /// </summary>
        private static frmHistory Migrate(frmOrganizational frm, string dir)
        {
            frmHistory history = null;
            Exception failed = null;
            Ui.Run(() => Ui.Call(frm, "btnHistory_Click"), f =>
            {
                history = (frmHistory)f;
                // folderPath is a private instance field, so it is set by reflection rather than
                // through a folder dialog.
                typeof(frmHistory).GetField("folderPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(history, dir);
                try
                {
                    // The worker body runs on this thread with no argument, so the import has
                    // finished or thrown before the callback returns.
                    Ui.Call(history, "m_BackgroudWorker_DoWork", new DoWorkEventArgs(null));
                }
                catch (Exception ex)
                {
                    // The exception is kept, not rethrown, so it can be handed to the completion
                    // handler afterwards in Error.
                    failed = ex;
                }
                return DialogResult.Cancel;
            });
            if (failed != null)
                Ui.Run(() => Ui.Call(history, "m_BackgroudWorker_RunWorkerCompleted", new RunWorkerCompletedEventArgs(null, failed, false)));
            return history;
        }

        [Fact]
        public void HistoryBringsTheUnitsPatentsAndLawRowsOfAnOldFolderIntoPatentMdb()
        {
            TestDb.Reset();
            // A unit.xml whose root carries no parent code ends the run before the old database, and the user is told.
            string bad = OldFolder("<?xml version=\"1.0\"?><units><casec>旧单位-200</casec></units>");
            Migrate(new frmOrganizational(), bad);
            // The message must begin with 迁移失败, and no unit may be written.
            Assert.StartsWith("迁移失败,", Ui.Messages.Single());
            Assert.Empty(Units().Rows);
            Directory.Delete(bad, true);

            // The root units-100 gives parent code 100, and the child 旧单位-200 gives name 旧单位 and
            // code 200, as the expected row 200|100|旧单位 shows.
            string dir = OldFolder("<?xml version=\"1.0\" encoding=\"utf-8\"?><units-100><casec>旧单位-200</casec></units-100>");
            // With no top unit registered, destLegalCode is empty and the records keep their old
            // unit codes, so both patents are stored under 200, their CORPID.
            Assert.Equal("", Migrate(new frmOrganizational(), dir).destLegalCode);
            Assert.Empty(Ui.Messages);
            PatentReport.BLL.Patents patents = new PatentReport.BLL.Patents();
            Assert.Equal(new[] { "200|100|旧单位" }, Rows(Units()));
            DataTable t = patents.SelectInDataSet("select PATENTNO,PATENTNAME,LEGALCODE,APPLYDATE from Patents order by PATENTNO").Tables[0];
            Assert.Equal(new[] { "ZL001|旧专利一|200|2010-01-02", "ZL002|旧专利二|200|2011-03-04" }, t.Rows.Cast<DataRow>().Select(r => r[0] + "|" + r[1] + "|" + r[2] + "|" + ((DateTime)r[3]).ToString("yyyy-MM-dd")));
            // Law rows are matched to patents by PGUID, and the only law row belongs to ZL002.
            Assert.Equal(new[] { "ZL002|10080002|授权" }, Rows(patents.SelectInDataSet("select p.PATENTNO,l.LAWSTATUS,l.DESCRIPTION from Laws l, Patents p where l.PGUID=p.PGUID").Tables[0]));
            // Fees keep their fractions.
            Assert.Equal(new[] { "ZL002|1234.6|0.5" }, Rows(patents.SelectInDataSet("select p.PATENTNO,i.LICENSEFEE,i.TRANSFERFEE from Implements i, Patents p where i.PGUID=p.PGUID").Tables[0]));
            // The imported patent's fee of 3.75 lands in INTRODUCECOST unchanged.
            Assert.Equal(3.75, patents.Select("select INTRODUCECOST from IntroPatents where PATENTNO='YJ001'"));

            // The migrated units hang under the code of unit.xml's root: the top unit registered with it takes them in.
            frmOrganizational frm = new frmOrganizational();
            Ui.Call(frm, "btnAdd_Click");
            // Registering top unit 100 after the import adds it as a second row with parent -1,
            // and the tree then shows the imported unit under it.
            Save(frm, "100", "总部");
            Assert.Equal(new[] { "200|100|旧单位", "100|-1|总部" }, Rows(Units()));
            Assert.Equal("旧单位", Ui.Get<ucframeLeft>(frm, "ucframeLeft1").Nodes[0].Nodes[0].Text);

            // With a top unit registered, the records join it and unit.xml is left alone.
            TestDb.Reset();
            frm = new frmOrganizational();
            Save(frm, "1001", "总部");
            // With top unit 1001 registered first, destLegalCode is 1001, no unit from unit.xml is
            // added, and both old patents are stored under 1001.
            Assert.Equal("1001", Migrate(frm, dir).destLegalCode);
            Assert.Single(Units().Rows);
            Assert.Equal(2, patents.Select("select count(*) from Patents where LEGALCODE='1001'"));
            frm.Dispose();
            // The recursive delete also removes the Template subfolder and the database file
            // inside it.
            Directory.Delete(dir, true);
        }
    }
}
