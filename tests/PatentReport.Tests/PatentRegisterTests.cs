/*
 * Drives the 自主专利 register panel of a live frmMain by calling its event handlers as clicks would,
 * then checks the database rows, attachment files and list rows that result. Each test starts from
 * a reset database with unit 100 and its sub-unit 101 and an open main window; Dispose closes that
 * window. New selects a unit, clicks 新建 and answers the edit form through the callback Save
 * builds, leaving the new row selected for the handlers called after it. Ui.Run hosts each modal
 * step, and the asserts on Ui.Messages read what that step showed.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PatentReport.Main;
using Xunit;
using Patents = PatentReport.Model.Patents;

namespace PatentReport.Tests
{
    /// <summary>自主专利: the register on frmMain's first tab and the forms it opens.</summary>
    [Collection(TestDb.Collection)]
    public class PatentRegisterTests : IDisposable
    {
        /// <summary>
        /// Static, so one instance serves every test object xUnit creates; it runs the raw SQL, the
        /// direct Add calls and the reads behind the asserts.
        /// </summary>
        private static readonly PatentReport.BLL.Patents Db = new PatentReport.BLL.Patents();
        private frmMain main;
        private ucframeRightPatent uc;
        private ListView list;

        /// <summary>A top unit 100 with a sub-unit 101 registered, the admin logged in, the main window open.</summary>
        public PatentRegisterTests()
        {
            // Reset comes first so the counts below see only rows this test adds; PLEGALCODE '-1'
            // makes 100 the root, and 101 points to 100 as its parent.
            TestDb.Reset();
            Db.Insert("insert into Organizationals (LEGALCODE,UNITCODE,UNITFULLNAME,PLEGALCODE,UNITORDER) values ('100','U100','总厂','-1',1)");
            Db.Insert("insert into Organizationals (LEGALCODE,UNITCODE,UNITFULLNAME,PLEGALCODE,UNITORDER) values ('101','U101','分厂','100',2)");
            // The user is set before frmMain is built, as a login would leave it.
            pub.CurrentUser = new PatentReport.BLL.Users().SelectByObject("select * from Users where USERNAME='admin'");
            main = new frmMain();
            // Shown so the window and its controls exist as they would at run time.
            main.Show();
            uc = Ui.Get<ucframeRightPatent>(main, "ucframeRight1");
            list = Ui.Get<ListView>(uc, "listView1");
        }

        public void Dispose()
        {
            // Closing the window each time keeps frmMain instances from piling up in
            // Application.OpenForms, which ProgramTests checks.
            main.Dispose();
        }

        private TreeNode Unit(bool sub)
        {
            // With the two units inserted in the constructor, the tree's first root is unit 100
            // and its first child is 101.
            TreeNode top = Ui.Get<ucframeLeft>(uc, "ucframeLeft1").Nodes[0];
            return sub ? top.Nodes[0] : top;
        }

        /// <summary>A user's tick in the unit tree: the box changes and AfterCheck tells of a mouse click.</summary>
        private static void Tick(TreeNode node, bool check)
        {
            // Setting Checked raises AfterCheck with TreeViewAction.Unknown; the protected
            // OnAfterCheck is then invoked again with ByMouse so the tree's handlers also take the
            // path they take for a real click.
            node.Checked = check;
            typeof(TreeView).GetMethod("OnAfterCheck", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(node.TreeView, new object[] { new TreeViewEventArgs(node, TreeViewAction.ByMouse) });
        }

        private static object Scalar(string sql)
        {
            // The raw value is returned, and Assert.Equal compares it as an object, so the literal
            // must have the same type the query yields.
            return Db.Select(sql);
        }

        /// <summary>
        /// Answers the edit form: sets the name (and the other required fields when no is given)
        /// and saves with the file, if any, in its attachment list; a form that the save leaves
        /// open is closed.
        /// </summary>
        private static Func<Form, DialogResult> Save(string name, string no, string applyType = "10030001", string file = null)
        {
            // The callback is offered each form that opens during a Ui.Run, and it returns
            // DialogResult.None for all of them.
            return f =>
            {
                // Only the edit form is filled; message boxes and other forms pass through
                // untouched.
                if (f is frmPatentEdit)
                {
                    Ui.Get<ucTextBox>(f, "txtPATENTNAME").Text = name;
                    // A null number means an edit: only the name is changed and the rest stays as
                    // the form loaded it. Save("", null) therefore empties just the name.
                    if (no != null)
                    {
                        Ui.Get<ucTextBox>(f, "txtPATENTNO").Text = no;
                        Ui.Get<ucTextBox>(f, "txtAPPLICANT").Text = "申请人";
                        Ui.Get<ucTextBox>(f, "txtINVENTOR").Text = "发明人";
                        Ui.Get<ComboBox>(f, "cboAPPLYTYPE").SelectedValue = applyType;
                        Ui.Get<ComboBox>(f, "cboPATENTTYPE").SelectedValue = "10040001";
                        Ui.Get<ComboBox>(f, "cboPLEVEL").SelectedIndex = 0;
                        // This apply date becomes the CHANGEDATE of the first Laws row, as the
                        // first test checks.
                        Ui.Get<DateTimePicker>(f, "dtpAPPLYDATE").Value = new DateTime(2020, 3, 1);
                    }
                    if (file != null)
                    {
                        // The item text is what the list shows; the Tag holds the source path the
                        // save copies from.
                        Ui.Get<ListView>(f, "listView1").Items.Add("说明书").Tag = file;
                    }
                    // The save is posted so that it runs inside the form's modal loop; run here,
                    // it would fire before the form is shown.
                    f.BeginInvoke(new Action(() =>
                    {
                        Ui.Call(f, "btn_save_Click");
                        // A refused save leaves DialogResult at None and the form open, so it is
                        // closed to end ShowDialog; otherwise Ui.Run would never return.
                        if (f.DialogResult == DialogResult.None) f.Close();
                    }));
                }
                return DialogResult.None;
            };
        }

        /// <summary>New (新建) with the unit selected in the tree, saved through frmPatentEdit; the list is left selecting the new row.</summary>
        private Patents New(string name, string no, bool sub = true, string applyType = "10030001", string file = null)
        {
            // The selected tree node decides which unit the new patent is registered under.
            Ui.Get<ucframeLeft>(uc, "ucframeLeft1").SelectedNode = Unit(sub);
            Ui.Run(() => Ui.Call(uc, "btn_new_Click"), Save(name, no, applyType, file));
            // Rows are found by the name column; First throws if the save failed, so the test
            // stops here.
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.SubItems[1].Text == name);
            // Left selected because later handlers such as 修改, copy, 法律状态 and delete act on the
            // selected row.
            item.Selected = true;
            // The list row's Tag is the Patents object the row was built from.
            return (Patents)item.Tag;
        }

        [Fact]
        public void NewPatentsAreListedForTheirUnitFoundByNameAndEditedInPlace()
        {
            Patents a = New("甲发动机", "ZL001");
            Assert.Equal(new[] { "保存成功" }, Ui.Messages);
            Patents b = New("乙雷达", "ZL002", false);
            // a was made with the default sub = true, so it belongs to 101 and shows that unit's
            // name, while b was made on the top unit.
            Assert.Equal("101", a.LEGALCODE);
            Assert.Equal("分厂", a.UNITNAME);
            Assert.Equal("100", b.LEGALCODE);
            Assert.NotEqual(a.PGUID, b.PGUID);
            // A new patent starts at status 10080001, and exactly one Laws row records that status
            // on the form's apply date, 2020-03-01.
            Assert.Equal(10080001, a.LEGALSTATUS);
            Assert.Equal(1, Scalar("select count(*) from Laws where LAWSTATUS=10080001 and CHANGEDATE=#2020-03-01# and PGUID={" + a.PGUID + "}"));

            // Every unit is checked at the start; unchecking the top unit leaves the sub-unit's patent.
            Assert.Equal(2, list.Items.Count);
            // A plain Checked set, not Tick, so no click handling spreads the change; 101 stays
            // checked and the search lists only a.
            Unit(false).Checked = false;
            Ui.Call(uc, "btn_search_Click");
            Assert.Equal("甲发动机", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
            Unit(false).Checked = true;
            // The name filter matches part of a name: "雷达" finds 乙雷达. Column 2 is the patent
            // number.
            Ui.Get<ucTextBox>(uc, "txtName").Text = "雷达";
            Ui.Call(uc, "btn_search_Click");
            Assert.Equal("ZL002", list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);

            // 修改: the same row, unit and PGUID; a missing required field is refused.
            list.Items[0].Selected = true;
            // An empty name is refused without any message box, and Save's fallback closes the
            // form.
            Ui.Run(() => Ui.Call(uc, "btn_modify_Click"), Save("", null));
            Assert.Empty(Ui.Messages);
            // Selected again so the second 修改 acts on the same row.
            list.Items[0].Selected = true;
            Ui.Run(() => Ui.Call(uc, "btn_modify_Click"), Save("乙雷达二型", null));
            // The edited row keeps its ID, PGUID and unit, and the count shows no second row was
            // added.
            Patents edited = Db.SelectByObject("select * from Patents where ID=" + b.ID);
            Assert.Equal("乙雷达二型", edited.PATENTNAME);
            Assert.Equal(b.PGUID, edited.PGUID);
            Assert.Equal("100", edited.LEGALCODE);
            Assert.Equal(2, Scalar("select count(*) from Patents"));
        }

        [Fact]
        public void CopyMakesANewPatentThatTheDuplicateSearchFinds()
        {
            // The source file is written to the temp folder; the save copies it under the
            // application folder.
            string file = Path.Combine(Path.GetTempPath(), "附图.pdf");
            File.WriteAllText(file, "pdf");
            New("甲发动机", "ZL001");
            Patents b = New("乙雷达", "ZL002", true, "10030001", file);
            // The copy acts on b, which New left selected. Save with a null number renames only,
            // so the number and unit come over from b.
            Ui.Run(() => Ui.Call(uc, "tsmiCopy_Click"), Save("乙雷达(复制)", null));
            Assert.Equal(3, Scalar("select count(*) from Patents"));
            Patents copy = Db.SelectByObject("select * from Patents where PATENTNAME='乙雷达(复制)'");
            Assert.NotEqual(b.PGUID, copy.PGUID);
            Assert.Equal("ZL002", copy.PATENTNO);
            Assert.Equal("101", copy.LEGALCODE);
            // The copy gets the attachment in a folder of its own.
            Assert.Equal(1, Scalar("select count(*) from Attachments where PGUID={" + copy.PGUID + "}"));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Patents", copy.PGUID.ToString(), "附图.pdf")));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Patents", b.PGUID.ToString(), "附图.pdf")));

            // The duplicate search lists the two rows that share ZL002 and leaves out ZL001.
            Ui.Call(uc, "button1_Click");
            Assert.Equal(new[] { "ZL002", "ZL002" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
        }

        [Fact]
        public void TickingOnlyASubUnitListsItsOwnPatentsAndLeavesItsParentUnticked()
        {
            // Rows are added straight to the table, one for each unit, without going through the
            // form.
            Db.Add(new Patents { PATENTNAME = "总厂专利", LEGALCODE = "100", PGUID = Guid.NewGuid(), APPLYTYPE = "", PATENTTYPE = "" });
            Db.Add(new Patents { PATENTNAME = "分厂专利", LEGALCODE = "101", PGUID = Guid.NewGuid(), APPLYTYPE = "", PATENTTYPE = "" });
            // Unticking the top unit by a click also unticks the sub-unit beneath it.
            Tick(Unit(false), false);
            Assert.False(Unit(true).Checked);
            // Ticking only the sub-unit leaves the parent unticked, and the list refreshes by
            // itself with no search call, showing only 101's patent.
            Tick(Unit(true), true);
            Assert.False(Unit(false).Checked);
            Assert.Equal("分厂专利", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
        }

        [Fact]
        public void MoreThanAPageGivesTwoPagesWhichStayWholeAfterANewSearchOrADeleteAndClearingTheFiltersListsAll()
        {
            // 101 rows, all on unit 100: i from 0 to 25 gives 26 rows at 10080002, and the other
            // 75 get 10080001.
            for (int i = 0; i < 101; i++)
            {
                Db.Add(new Patents { PATENTNAME = "专利" + i, PATENTNO = "ZL" + i, LEGALCODE = "100", PGUID = Guid.NewGuid(), APPLYTYPE = "", PATENTTYPE = "", LEGALSTATUS = i < 26 ? 10080002 : 10080001 });
            }
            Ui.Get<ucframeLeft>(uc, "ucframeLeft1").SelectedNode = Unit(false);
            Ui.Call(uc, "btn_search_Click");
            PagerControl pager = Ui.Get<PagerControl>(uc, "pager1");
            // A page holds 100 rows, so 101 rows make two pages and page 1 is full.
            Assert.Equal(100, list.Items.Count);
            Assert.Equal("共101条  第1/2页", Ui.Get<Label>(pager, "info").Text);
            pager.PageIndex = 2;
            Ui.Call(uc, "pager1_OnPageChanged");
            // The one row left for page 2 is 专利0, the first one added.
            Assert.Equal("专利0", list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);

            Ui.Get<ComboBox>(uc, "cboLawStatus").SelectedValue = "10080002";
            Ui.Call(uc, "btn_search_Click");
            // The status filter leaves the 26 rows with i < 26, which fit on one page, and the
            // pager starts again at page 1 of 1.
            Assert.Equal(26, list.Items.Count);
            Assert.Equal("共26条  第1/1页", Ui.Get<Label>(pager, "info").Text);

            // A level is chosen so that 清空 must reset it along with the status filter; if either
            // were kept, the count would fall below 101.
            Ui.Get<ComboBox>(uc, "cboLevel").SelectedIndex = 1;
            Ui.Call(uc, "btn_clear_Click");
            Ui.Call(uc, "btn_search_Click");
            Assert.Equal("共101条  第1/2页", Ui.Get<Label>(pager, "info").Text);

            // Deleting page 2's only row goes back to page 1, whole.
            pager.PageIndex = 2;
            Ui.Call(uc, "pager1_OnPageChanged");
            list.Items[0].Selected = true;
            // The delete acts on page 2's only row.
            Ui.Run(() => Ui.Call(uc, "btn_delete_Click"));
            // Lets work that the delete posted to the message queue run before the list is
            // checked.
            Application.DoEvents();
            // 100 rows remain, all on one page, so the list falls back to a full page 1.
            Assert.Equal(100, list.Items.Count);
            Assert.Equal("共100条  第1/1页", Ui.Get<Label>(pager, "info").Text);
        }

        [Fact]
        public void DeleteRemovesThePatentWithItsRowsAndFolder()
        {
            // keep is registered first so that the delete can be shown to leave its rows alone.
            Patents keep = New("乙雷达", "ZL002");
            string file = Path.Combine(Path.GetTempPath(), "说明书.pdf");
            File.WriteAllText(file, "pdf");
            Patents p = New("甲发动机", "ZL001", true, "10030001", file);
            Assert.Equal("Patents\\" + p.PGUID + "\\说明书.pdf", Scalar("select FILEPATH from Attachments where PGUID={" + p.PGUID + "}"));
            // The form keeps the files in <app>\Patents\<PGUID>; the delete looks for them under
            // Application.StartupPath, which in the test host is not the test folder.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Patents", p.PGUID.ToString(), "说明书.pdf")));
            // Created by hand so the assert at the end can show that the delete removes it.
            string dir = Path.Combine(Application.StartupPath, "Patents", p.PGUID.ToString());
            Directory.CreateDirectory(dir);
            // keep gets one row in every related table, and it already has its Laws row from New,
            // so each table holds one row for each patent.
            Db.Insert("insert into Attachments (FILEPATH,PGUID) values ('a.pdf',{" + keep.PGUID + "})");
            foreach (Patents x in new[] { p, keep })
            {
                Db.Insert("insert into PCTLAW (APPLYNO,PGUID) values ('PCT1',{" + x.PGUID + "})");
                Db.Insert("insert into Implements (IMPLEMENTTYPE,PGUID) values (10060003,{" + x.PGUID + "})");
                Db.Insert("insert into Decrypts (OPERATE,PGUID) values ('降密',{" + x.PGUID + "})");
            }

            // The delete acts on p, which New left selected; the confirmation prompt comes first,
            // then the success message.
            Ui.Run(() => Ui.Call(uc, "btn_delete_Click"));
            Assert.Equal(new[] { "删除后，该专利相关的附件、法律状态、实施信息将同时删除，且不可恢复，请确认是否删除？", "删除成功" }, Ui.Messages);
            foreach (string table in new[] { "Patents", "Laws", "PCTLAW", "Implements", "Decrypts", "Attachments" })
            {
                Assert.Equal(0, Scalar("select count(*) from " + table + " where PGUID={" + p.PGUID + "}"));
                // Exactly one row of keep's survives in every table, Patents included.
                Assert.Equal(1, Scalar("select count(*) from " + table + " where PGUID={" + keep.PGUID + "}"));
            }
            Assert.False(Directory.Exists(dir));
        }

        [Fact]
        public void LawStatusesAreTheFourAUserPicksAndAnEndBeforeTheGrantIsRefused()
        {
            Patents p = New("甲发动机", "ZL001");
            // 10080003 is written by import and review only.
            Db.Insert("insert into Laws (PGUID,LAWSTATUS,CHANGEDATE,DESCRIPTION) values ({" + p.PGUID + "},10080003,#2019-01-01#,'')");
            // Both arrays are filled inside the posted action and are read only after Ui.Run
            // returns.
            string[] names = null, shown = null;
            Ui.Run(() => Ui.Call(uc, "btnLaw_Click"), f =>
            {
                if (f is frmLaw)
                {
                    ComboBox status = Ui.Get<ComboBox>(f, "cboLawStatus");
                    DateTimePicker date = Ui.Get<DateTimePicker>(f, "dtpChangeDate");
                    // GetItemText gives each entry's display text, not its value.
                    names = status.Items.Cast<object>().Select(status.GetItemText).ToArray();
                    f.BeginInvoke(new Action(() =>
                    {
                        // Grant on 2021-05-06, then an end date of 2021-01-01, which falls before
                        // the grant and is refused; then the same end on 2022-01-01, which is
                        // accepted.
                        status.SelectedValue = "10080002";
                        date.Value = new DateTime(2021, 5, 6);
                        Ui.Call(f, "btnSave_Click");
                        status.SelectedValue = "10080004";
                        date.Value = new DateTime(2021, 1, 1);
                        Ui.Call(f, "btnSave_Click");
                        date.Value = new DateTime(2022, 1, 1);
                        Ui.Call(f, "btnSave_Click");
                        // A lower status saved after it leaves the patent's status where it is.
                        status.SelectedValue = "10080002";
                        date.Value = new DateTime(2021, 6, 1);
                        Ui.Call(f, "btnSave_Click");
                        shown = Ui.Get<ListView>(f, "lvLaw").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                        f.Close();
                    }));
                }
                return DialogResult.None;
            });
            Assert.Equal(new[] { "申请", "授予", "专利权终止", "申请阶段失效" }, names);
            Assert.Equal(new[] { "专利权终止日期应在授权日期之前", "当前新增法律状态已经存在，是否覆盖？", "法律状态更新成功，需重新打开专利编辑界面后才会显示最新状态！" }, Ui.Messages);
            // The rows are ordered by status code, highest first, and include the 10080003 row
            // inserted above.
            Assert.Equal(new[] { "专利权终止", "无效", "授予", "申请" }, shown);
            Patents back = Db.SelectByObject("select * from Patents where ID=" + p.ID);
            Assert.Equal(10080004, back.LEGALSTATUS);
            // Both LEGALDATE and ENDDATE take the accepted end date, and LEGALSTATUS keeps the
            // highest status.
            Assert.Equal(new DateTime(2022, 1, 1), back.LEGALDATE);
            Assert.Equal(new DateTime(2022, 1, 1), back.ENDDATE);
            Assert.Equal(new DateTime(2021, 6, 1), back.ACCREDITDATE);
        }

        [Fact]
        public void LawImplementsDecryptAndStatisticsChangeThePatent()
        {
            // Apply type 10030002 is what lets 解密 go ahead for this patent; ZL002 at the end of
            // this test uses the default type and is refused.
            Patents p = New("甲发动机", "ZL001", true, "10030002");

            // 法律状态: a grant entry raises LEGALSTATUS and sets the grant date.
            Ui.Run(() => Ui.Call(uc, "btnLaw_Click"), f =>
            {
                if (f is frmLaw)
                {
                    Ui.Get<ComboBox>(f, "cboLawStatus").SelectedValue = "10080002";
                    Ui.Get<DateTimePicker>(f, "dtpChangeDate").Value = new DateTime(2021, 5, 6);
                    f.BeginInvoke(new Action(() => { Ui.Call(f, "btnSave_Click"); f.Close(); }));
                }
                return DialogResult.None;
            });
            Patents law = Db.SelectByObject("select * from Patents where ID=" + p.ID);
            Assert.Equal(10080002, law.LEGALSTATUS);
            Assert.Equal(new DateTime(2021, 5, 6), law.ACCREDITDATE);

            // 实施信息: two added, the first modified, the second deleted; a fee that is no number is refused.
            list.Items[0].Selected = true;
            Ui.Run(() => Ui.Call(uc, "btnI_Click"), f =>
            {
                if (f is frmImplements)
                {
                    ComboBox type = Ui.Get<ComboBox>(f, "cboIMPLEMENTTYPE");
                    ucTextBox fee = Ui.Get<ucTextBox>(f, "txtTRANSFERFEE");
                    ListView rows = Ui.Get<ListView>(f, "listView1");
                    type.SelectedValue = "10060003";
                    // "abc" is refused and adds no row. 12.5 is then added as type 10060003, and a
                    // second row of type 10060004 is added with the same fee.
                    fee.Text = "abc";
                    Ui.Call(f, "btnAdd_Click");
                    fee.Text = "12.5";
                    Ui.Call(f, "btnAdd_Click");
                    type.SelectedValue = "10060004";
                    Ui.Call(f, "btnAdd_Click");
                    // Row 0, the 10060003 row, gets fee 20; row 1 is then deleted, which leaves a
                    // single row with fee 20.
                    rows.Items[0].Selected = true;
                    fee.Text = "20";
                    Ui.Call(f, "btnModify_Click");
                    rows.Items[1].Selected = true;
                    // The delete is posted into the form's loop and the form is then closed so
                    // that btnI_Click returns.
                    f.BeginInvoke(new Action(() => { Ui.Call(f, "btnDelete_Click"); f.Close(); }));
                }
                return DialogResult.None;
            });
            Assert.Equal(1, Scalar("select count(*) from Implements where PGUID={" + p.PGUID + "}"));
            Assert.Equal(20.0, Scalar("select TRANSFERFEE from Implements where IMPLEMENTTYPE=10060003 and PGUID={" + p.PGUID + "}"));

            // 解密: 机密 lowered to 秘密; a level not below the current one is refused.
            list.Items[0].Selected = true;
            Ui.Run(() => Ui.Call(uc, "btnS_Click"), f =>
            {
                if (f is frmDecrypt)
                {
                    Ui.Get<ComboBox>(f, "cboOPERATE").SelectedIndex = 0;
                    // Index 0 is not below the current level and is refused without a message box;
                    // index 1 is accepted, so the one message is 降密成功.
                    Ui.Get<ComboBox>(f, "cboCURRENTLEVEL").SelectedIndex = 0;
                    Ui.Call(f, "btnAdd_Click");
                    Ui.Get<ComboBox>(f, "cboCURRENTLEVEL").SelectedIndex = 1;
                    f.BeginInvoke(new Action(() => { Ui.Call(f, "btnAdd_Click"); f.Close(); }));
                }
                return DialogResult.None;
            });
            Assert.Equal(new[] { "降密成功" }, Ui.Messages);
            Assert.Equal(1, Scalar("select PLEVEL from Patents where ID=" + p.ID));
            // The Decrypts row carries U101, the unit code of the patent's unit 101.
            Assert.Equal(1, Scalar("select count(*) from Decrypts where OPERATE='降密' and CURRENTLEVEL=1 and UNITCODE='U101' and PGUID={" + p.PGUID + "}"));

            // 不计入统计 and back: the menu text follows the flag.
            ToolStripMenuItem menu = Ui.Get<ToolStripMenuItem>(uc, "tsmi_IsStatistics");
            // Each pass re-opens the context menu to match the selected row and then toggles the
            // flag: 0 becomes 1, then 1 becomes 0.
            foreach (int flag in new[] { 1, 0 })
            {
                list.Items[0].Selected = true;
                Ui.Call(uc, "uiContextMenuStrip1_Opening", new CancelEventArgs());
                Ui.Run(() => Ui.Call(uc, "tsmi_IsStatistics_Click"));
                Assert.Equal(flag, Scalar("select IsStatistics from Patents where ID=" + p.ID));
            }
            // The text is the one set at the last Opening, when the flag was still 1.
            Assert.Equal("重新计入统计", menu.Text);

            // Only a defence patent (国防专利) is declassified.
            New("乙雷达", "ZL002");
            Ui.Run(() => Ui.Call(uc, "btnS_Click"));
            Assert.Equal(new[] { "不是国防专利，无需解密" }, Ui.Messages);
        }
    }
}
