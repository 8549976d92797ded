/*
 * Exercises the 商标, 软件著作权 and 引进专利 panels without frmMain. Each panel is put on a bare host form,
 * given the unit data, and narrowed to the sub-unit S1. The handlers are declared on each panel's
 * base class, so Call reaches them by reflection. Click answers the edit form that a handler
 * opens: it fills the fields, then saves inside the form's loop. The constructor seeds one T1
 * record in every register, so each test can show that S1's list leaves it out and that deletes
 * reach only S1's row. Created and DeleteFirst assume a single S1 record.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PatentReport.Main;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>The 引进专利, 商标 and 软件著作权 tabs: list, add, edit, delete through the edit forms.</summary>
    [Collection(TestDb.Collection)]
    public class RegistersTests : IDisposable
    {
        /// <summary>
        /// Stands in for the main window; disposing it after each test also disposes the panel it
        /// holds.
        /// </summary>
        private readonly Form host = new Form();

        public RegistersTests()
        {
            // The two Classify rows give the 专利项目背景 tree a root, 10051, and one child, 10052001
            // 基础科研, which the software test picks.
            TestDb.Reset();
            // A top unit and a sub-unit, as frmOrganizational leaves them, and one record of the
            // top unit in each register that the sub-unit's list must not show.
            Sql("insert into Organizationals (LEGALCODE,UNITFULLNAME,PLEGALCODE) values ('T1','总单位','-1')",
                "insert into Organizationals (LEGALCODE,UNITFULLNAME,PLEGALCODE) values ('S1','下属单位','T1')",
                "insert into Trademarks (TRADEMARKNAME,LEGALCODE,CHECKSTATE) values ('总单位商标','T1',1)",
                "insert into Softwares (SOFTWARENAME,LEGALCODE,CHECKSTATE) values ('总单位软件','T1',1)",
                "insert into IntroPatents (PATENTNAME,LEGALCODE,CHECKSTATE) values ('总单位专利','T1',1)",
                "insert into Classify (CODE,NAME,PCODE,TYPENAME,VERSIONID,ROOTFLAG) values (10051,'国防科工局',0,'专利项目背景',1,0)",
                "insert into Classify (CODE,NAME,PCODE,TYPENAME,VERSIONID,ROOTFLAG) values (10052001,'基础科研',10051,'专利项目背景',1,1)");
            BLLFactory bll = new BLLFactory();
            // Loaded before any panel is built, since Panel passes pub.organData to
            // InitializeDefault.
            TestDb.LoadUnits();
            pub.CurrentUser = new PatentReport.BLL.Users().SelectByObject("select * from Users");
        }

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>The folder of a record's attachments, named as the program names it.</summary>
        private static string Folder(string table, object guid)
        {
            // BaseDirectory ends in a separator and the rest is joined with '/', for example
            // <base>Trademarks/<guid>; Windows accepts the mixed separators.
            return AppDomain.CurrentDomain.BaseDirectory + table + "/" + guid;
        }

        private static void Sql(params string[] sql)
        {
            // Each statement is run on its own through DictionaryBll.Update.
            foreach (string s in sql)
                new BLLFactory().DictionaryBll.Update(s);
        }

        private static DataTable Rows(string sql)
        {
            return new BLLFactory().DictionaryBll.SelectInDataSet(sql).Tables[0];
        }

        /// <summary>The panel on its tab, with only the sub-unit picked in the unit tree.</summary>
        private T Panel<T>(T panel) where T : Control
        {
            host.Controls.Add(panel);
            host.Show();
            // InitializeDefault is invoked by reflection with the unit data, as the main window
            // does when the tab opens.
            panel.GetType().GetMethod("InitializeDefault").Invoke(panel, new object[] { pub.organData });
            ucframeLeft left = Ui.Get<ucframeLeft>(panel, "ucframeLeft1");
            TreeNode top = left.Nodes[0];
            // Both boxes are cleared with plain Checked sets, and the sub-unit is selected, so the
            // list follows the selection, S1, alone.
            top.Checked = false;
            top.Nodes[0].Checked = false;
            left.SelectedNode = top.Nodes[0];
            return panel;
        }

        /// <summary>A handler of the panel's base class, called as a click does.</summary>
        private static void Call(Control panel, string handler)
        {
            try
            {
                // Type.GetMethod does not return private methods declared on a base type, so the
                // lookup starts from BaseType, where the handlers are declared.
                panel.GetType().BaseType.GetMethod(handler, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(panel, new object[] { panel, EventArgs.Empty });
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Rethrown so that an assert sees the handler's own exception rather than the
                // reflection wrapper.
                throw ex.InnerException;
            }
        }

        private static ListView List(Control panel)
        {
            return Ui.Get<ListView>(panel, "listView1");
        }

        /// <summary>Runs a panel button; the edit form it opens is filled and saved, then closed.</summary>
        private static void Click<TForm>(Control panel, string handler, Action<TForm> fill, string save = "btn_save_Click") where TForm : Form
        {
            Ui.Run(() => Call(panel, handler), f =>
            {
                // Forms of other types, such as message boxes, are left for Ui.Run to handle.
                TForm form = f as TForm;
                if (form == null) return DialogResult.None;
                // fill runs before the modal loop starts; the save is posted so that it runs
                // inside that loop.
                fill(form);
                form.BeginInvoke((Action)(() =>
                {
                    if (save != null) Ui.Call(form, save);
                    // If the save left the form open, Cancel ends ShowDialog; the IsDisposed check
                    // covers a save that has already closed the form. Passing a null save only
                    // fills the form and cancels, which the refusal test uses.
                    if (!form.IsDisposed && form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
                }));
                return DialogResult.None;
            });
        }

        private static void Text(Form form, string box, string text)
        {
            // Looked up as a plain Control so that the same helper sets TextBox, ucTextBox or any
            // other control by name.
            Ui.Get<Control>(form, box).Text = text;
        }

        private static string File(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            // Qualified in full because this class's File method hides System.IO.File. The file's
            // content is its own name.
            System.IO.File.WriteAllText(path, name);
            return path;
        }

        /// <summary>A file of the given name in a folder of its own, beside others of the same name.</summary>
        private static string Other(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "other");
            Directory.CreateDirectory(dir);
            // Only the folder is created. Callers write the file, or leave it missing, as with
            // gone.png and gone.pdf.
            return Path.Combine(dir, name);
        }

        /// <summary>Gives the record a creation date of its own and lists it anew, as 查询 does.</summary>
        private static void Created(Control panel, string table)
        {
            // A fixed date, so the tests can show that 修改 keeps the original creation date.
            Sql("update " + table + " set CREATEDATE='2020-01-02 03:04:05' where LEGALCODE='S1'");
            Call(panel, "btn_search_Click");
        }

        /// <summary>Deletes the listed record: its row, its Attachments rows and its folder go.</summary>
        private static void DeleteFirst(Control panel, string table)
        {
            // The GUID is read before the delete, because afterwards there is no row to read it
            // from.
            Guid guid = (Guid)Rows("select PGUID from " + table + " where LEGALCODE='S1'").Rows[0][0];
            List(panel).Items[0].Selected = true;
            Ui.Run(() => Call(panel, "btn_delete_Click"));
            Assert.Equal("删除成功", Ui.Messages.Last());
            Assert.Equal(0, Rows("select * from " + table + " where LEGALCODE='S1'").Rows.Count);
            // Only the seeded T1 record remains.
            Assert.Equal(1, Rows("select * from " + table).Rows.Count);
            Assert.Equal(0, Rows("select * from Attachments where PGUID={" + guid + "}").Rows.Count);
            Assert.False(Directory.Exists(Folder(table, guid)));
            Assert.Empty(List(panel).Items);
        }

        [Fact]
        public void TrademarkIsAddedWithItsImageListedForItsUnitEditedAndDeleted()
        {
            ucframeRightTradeMark panel = Panel(new ucframeRightTradeMark());
            // image and image2 share the name logo.png but sit in different folders, so the saved
            // copies must be named apart.
            string image = Path.Combine(Path.GetTempPath(), "logo.png"), image2 = Other("logo.png"), more = Other("more.png");
            foreach (string i in new[] { image, image2, more })
                new System.Drawing.Bitmap(4, 4).Save(i, System.Drawing.Imaging.ImageFormat.Png);
            Click<frmTrademarkEdit>(panel, "btn_new_Click", f =>
            {
                Text(f, "txtTRADEMARKNAME", "星标");
                Text(f, "txtTRADEMARKNO", "TM-1");
                Text(f, "txtAPPLICANT", "申请单位");
                Text(f, "txtUNITNAME", "注册单位");
                // 90010002 is saved in the REGISTERTYPE column and shown in the list as 服务商标.
                Ui.Get<ComboBox>(f, "cboTRADEMARKTYPE").SelectedValue = "90010002";
                Ui.Get<ListView>(f, "listView1").Items.Add("logo.png").Tag = image;
                Ui.Get<ListView>(f, "listView1").Items.Add("logo.png").Tag = image2;
            });
            Assert.Equal(new[] { "保存成功" }, Ui.Messages);
            DataRow row = Rows("select * from Trademarks where LEGALCODE='S1'").Rows[0];
            Assert.Equal(90010002, row["REGISTERTYPE"]);
            Assert.Equal(new[] { "1", "星标", "TM-1", "申请单位", "服务商标" }, List(panel).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text));
            Assert.Single(List(panel).Items);
            Assert.True(System.IO.File.Exists(Folder("Trademarks", row["PGUID"]) + "/logo.png"));
            // The second file of the same name is stored as logo(1).png.
            Assert.True(System.IO.File.Exists(Folder("Trademarks", row["PGUID"]) + "/logo(1).png"));
            Assert.Equal(2, Rows("select * from Attachments").Rows.Count);

            // 修改 keeps the creation date; of two images picked, one that is no image is refused
            // and the other is listed and saved.
            Created(panel, "Trademarks");
            List(panel).Items[0].Selected = true;
            // The first upload dialog is given bad.png, a text file, which is refused with a
            // message; the second is given more.png. picked advances once for each dialog.
            string[] picks = { File("bad.png"), more };
            int picked = 0;
            Ui.Run(() => Call(panel, "btn_modify_Click"), f =>
            {
                if (f is frmTrademarkEdit)
                {
                    Assert.Equal("服务商标", Ui.Get<ComboBox>(f, "cboTRADEMARKTYPE").Text);
                    Text(f, "txtTRADEMARKNAME", "新星标");
                    f.BeginInvoke((Action)(() =>
                    {
                        Ui.Call(f, "btnUpload_Click");
                        Ui.Call(f, "btnUpload_Click");
                        Ui.Call(f, "btn_save_Click");
                        // Cancel ends ShowDialog after the save, since the form is left open.
                        f.DialogResult = DialogResult.Cancel;
                    }));
                }
                else if (f.GetType().Name != "MessageBoxForm")
                {
                    Ui.PickFile(f, picks[picked++]);
                }
                return DialogResult.None;
            });
            Assert.Equal(new[] { "无法读取图片：bad.png", "修改成功" }, Ui.Messages);
            row = Rows("select * from Trademarks where LEGALCODE='S1'").Rows[0];
            Assert.Equal("新星标", row["TRADEMARKNAME"]);
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), row["CREATEDATE"]);
            Assert.Equal("新星标", List(panel).Items[0].SubItems[1].Text);
            // Three attachments: the two logos and more.png.
            Assert.Equal(3, Rows("select * from Attachments").Rows.Count);
            Assert.True(System.IO.File.Exists(Folder("Trademarks", row["PGUID"]) + "/more.png"));

            // A listed image that is gone from the disk fails 审核 and 保存, and the user is told.
            foreach (string save in new[] { "btnCheck_Click", "btn_save_Click" })
            {
                List(panel).Items[0].Selected = true;
                // gone.png is never written, so the stored list names a missing file; both 审核 and
                // 保存 then fail with a single message each.
                Click<frmTrademarkEdit>(panel, "btn_modify_Click", f => Ui.Get<ListView>(f, "listView1").Items.Add("gone.png").Tag = Other("gone.png"), save);
                Assert.StartsWith(save == "btnCheck_Click" ? "审核失败：" : "保存失败：", Assert.Single(Ui.Messages));
            }

            DeleteFirst(panel, "Trademarks");
        }

        [Fact]
        public void TrademarkWithoutANameIsRefusedAndAFixedFieldLosesItsMark()
        {
            ucframeRightTradeMark panel = Panel(new ucframeRightTradeMark());
            ErrorProvider errors = null;
            Click<frmTrademarkEdit>(panel, "btn_new_Click", f =>
            {
                errors = Ui.Get<ErrorProvider>(f, "errorProvider1");
                Text(f, "txtTRADEMARKNO", "TM-2");
                Text(f, "txtAPPLICANT", "申请单位");
                Text(f, "txtUNITNAME", "注册单位");
                // Saves are called directly, with no posted save, so each refusal can be checked
                // while the form is still open.
                Ui.Call(f, "btn_save_Click");
                Assert.Equal("请输入商标名称", errors.GetError(Ui.Get<Control>(f, "txtTRADEMARKNAME")));
                Text(f, "txtTRADEMARKNAME", "星标");
                Text(f, "txtTRADEMARKNO", "");
                Ui.Call(f, "btn_save_Click");
                // Once the name is filled in, its error mark is cleared and the mark moves to the
                // emptied number.
                Assert.Equal("", errors.GetError(Ui.Get<Control>(f, "txtTRADEMARKNAME")));
                Assert.Equal("请输入注册号", errors.GetError(Ui.Get<Control>(f, "txtTRADEMARKNO")));
            }, null);
            Assert.NotNull(errors);
            // A refused save shows no message box and writes no row.
            Assert.Empty(Ui.Messages);
            Assert.Equal(0, Rows("select * from Trademarks where LEGALCODE='S1'").Rows.Count);
        }

        [Fact]
        public void ReviewChecksTheListedUnitsRecordsOnly()
        {
            ucframeRightTradeMark panel = Panel(new ucframeRightTradeMark());
            // The S1 record has every field and starts unchecked; the T1 record is incomplete and
            // also unchecked.
            Sql("insert into Trademarks (TRADEMARKNAME,TRADEMARKNO,APPLICANT,REGISTERUNIT,REGISTERDATE,VALIDITYPERIOD,LEGALCODE,CHECKSTATE,PGUID) values ('星标','TM-3','申请单位','注册单位','2020-01-01','2030-01-01','S1',0,'1b4e28ba-2fa1-11d2-883f-0016d3cca427')",
                "insert into Trademarks (TRADEMARKNAME,LEGALCODE,CHECKSTATE) values ('未填完','T1',0)");
            Ui.Run(() => Call(panel, "btnCheck_Click"), f =>
            {
                // After an error the progress form stays open: close it so that the test fails, not hangs.
                Timer t = new Timer { Interval = 10000 };
                t.Tick += (s, e) => { t.Stop(); if (!f.IsDisposed) f.Close(); };
                if (f is frmcheckstate) t.Start();
                return DialogResult.None;
            });
            Assert.Equal(new[] { "审核通过！" }, Ui.Messages);
            // In ID order: the seeded T1 record stays at 1, S1's record becomes 1, and the
            // incomplete T1 record stays at 0 because review covers only the listed unit.
            Assert.Equal(new object[] { 1, 1, 0 }, Rows("select CHECKSTATE from Trademarks order by ID").Rows.Cast<DataRow>().Select(r => r[0]));
            // The reviewed row is not marked in red.
            Assert.NotEqual(System.Drawing.Color.Red, List(panel).Items[0].BackColor);
        }

        [Fact]
        public void SoftwareIsAddedWithDocumentsEditedWithItsBackgroundShownAndDeleted()
        {
            ucframeRightSoftWare panel = Panel(new ucframeRightSoftWare());
            string readme = File("readme.txt"), spec = File("spec.pdf"), spec2 = Other("spec.pdf");
            // spec2's content differs from spec's, so its stored copy can be identified by
            // content.
            System.IO.File.WriteAllText(spec2, "spec2");
            Click<frmSoftwareEdit>(panel, "btn_new_Click", f =>
            {
                Text(f, "txtSOFTWARENAME", "管理软件");
                Text(f, "txtSOFTWARENO", "2019SR0001");
                Text(f, "txtCOPYRIGHTOWNER", "著作权人");
                Text(f, "txtUNITDEPART", "版权中心");
                // Index 1 is listed as 继受取得 in column 5.
                Ui.Get<ComboBox>(f, "cboDROITTYPE").SelectedIndex = 1;
                ucTreeComboBox background = Ui.Get<ucTreeComboBox>(f, "uctcbPROJECTBACKGROUND");
                // Walks the tree from its root to pick the node with code 10052001, the 基础科研 row
                // seeded in the constructor.
                background.ErgodicTreeView(background.Nodes[0], "10052001");
                ListView files = Ui.Get<ListView>(f, "listView1");
                files.Items.Add("readme.txt").Tag = readme;
                files.Items.Add("spec.pdf").Tag = spec;
                files.Items.Add("spec.pdf").Tag = spec2;
            });
            Assert.Equal(new[] { "保存成功" }, Ui.Messages);
            Assert.Equal("10052001", Rows("select BACKGROUND from Softwares where LEGALCODE='S1'").Rows[0][0]);
            // The second spec.pdf is stored as spec(1).pdf and holds spec2's content.
            Assert.Equal("spec2", System.IO.File.ReadAllText(Folder("Softwares", Rows("select PGUID from Softwares where LEGALCODE='S1'").Rows[0][0]) + "/spec(1).pdf"));
            Assert.Equal(new[] { "管理软件", "2019SR0001", "著作权人" }, List(panel).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Take(3).Select(s => s.Text));
            Assert.Equal("继受取得", List(panel).Items[0].SubItems[5].Text);
            Assert.Equal("基础科研", List(panel).Items[0].SubItems[7].Text);

            Created(panel, "Softwares");
            List(panel).Items[0].Selected = true;
            Click<frmSoftwareEdit>(panel, "btn_modify_Click", f =>
            {
                ucTreeComboBox background = Ui.Get<ucTreeComboBox>(f, "uctcbPROJECTBACKGROUND");
                // The edit form shows the saved background both as the selected node and as its
                // text.
                Assert.Equal("基础科研", background.SelectedNode.Text);
                Assert.Equal("基础科研", background.Text);
                ListView files = Ui.Get<ListView>(f, "listView1");
                // Tags of stored attachments point to the files kept in the record's folder.
                Assert.EndsWith("spec.pdf", files.Items[1].Tag.ToString());
                Text(f, "txtSOFTWARENAME", "管理软件V2");
            });
            Assert.Equal(new[] { "保存成功" }, Ui.Messages);
            Assert.Equal("管理软件V2", List(panel).Items[0].SubItems[1].Text);
            Guid guid = (Guid)Rows("select PGUID from Softwares where LEGALCODE='S1'").Rows[0][0];
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), Rows("select CREATEDATE from Softwares where LEGALCODE='S1'").Rows[0][0]);
            // The edit neither duplicates nor drops the three attachments.
            Assert.Equal(3, Rows("select * from Attachments where PGUID={" + guid + "}").Rows.Count);
            Assert.True(System.IO.File.Exists(Folder("Softwares", guid) + "/spec.pdf"));
            Assert.True(System.IO.File.Exists(Folder("Softwares", guid) + "/spec(1).pdf"));

            // A listed document that is gone from the disk fails 审核 and 保存, and the user is told.
            foreach (string save in new[] { "btnCheck_Click", "btn_save_Click" })
            {
                List(panel).Items[0].Selected = true;
                Click<frmSoftwareEdit>(panel, "btn_modify_Click", f => Ui.Get<ListView>(f, "listView1").Items.Add("gone.pdf").Tag = Other("gone.pdf"), save);
                Assert.StartsWith(save == "btnCheck_Click" ? "审核失败：" : "保存失败：", Assert.Single(Ui.Messages));
            }

            DeleteFirst(panel, "Softwares");
        }

        [Fact]
        public void IntroPatentIsAddedOnceEditedAndDeletedWithImportedAttachments()
        {
            ucframeRightIntroPatent panel = Panel(new ucframeRightIntroPatent());
            // The same fill is used for the second, refused attempt, so both attempts carry the
            // same patent number.
            Action<frmIntroPatentEdit> fill = f =>
            {
                Text(f, "txtPATENTNAME", "引进发动机专利");
                Text(f, "txtPATENTNO", "US123");
                Text(f, "txtAPPLICANT", "外国公司");
                Text(f, "txtINTRODUCECOST", "12.5");
                Ui.Get<ComboBox>(f, "cboAPPLYTYPE").SelectedValue = "10030003";
                Ui.Get<ComboBox>(f, "cboPATENTTYPE").SelectedValue = "10040001";
                Ui.Get<ComboBox>(f, "cboINTRODUCETYPE").SelectedValue = "10070002";
                Ui.Get<ComboBox>(f, "cboLAWSTATUS").SelectedValue = "10080002";
                ucTreeComboBox country = Ui.Get<ucTreeComboBox>(f, "uctcbSTATENAME");
                // The country code may sit under any root, so every root is searched for 0301,
                // which is shown as 美国.
                foreach (TreeNode node in country.Nodes) country.ErgodicTreeView(node, "0301");
            };
            Click(panel, "btn_new_Click", fill);
            Assert.Equal(new[] { "保存成功" }, Ui.Messages);
            DataRow row = Rows("select * from IntroPatents where LEGALCODE='S1'").Rows[0];
            // The cost is stored as the number 12.5, and a new record starts with CHECKSTATE 0.
            Assert.Equal(new object[] { "0301", 10030003, 10040001, 10070002, 10080002, 12.5, 0 },
                new[] { "STATENAME", "APPLYTYPE", "PATENTTYPE", "INTRODUCETYPE", "LAWSTATUS", "INTRODUCECOST", "CHECKSTATE" }.Select(c => row[c]));
            Assert.Equal(new[] { "1", "引进发动机专利", "US123", "外国公司", "国际专利", "发明专利", "美国" }, List(panel).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(7).Select(s => s.Text));

            // The same number again is refused.
            Click(panel, "btn_new_Click", fill);
            // The second save with US123 is refused, so the table still holds only the T1 record
            // and S1's record.
            Assert.Equal(new[] { "已存在专利号为US123的信息" }, Ui.Messages);
            Assert.Equal(2, Rows("select * from IntroPatents").Rows.Count);

            List(panel).Items[0].Selected = true;
            Click<frmIntroPatentEdit>(panel, "btn_modify_Click", f =>
            {
                Assert.Equal("美国", Ui.Get<ucTreeComboBox>(f, "uctcbSTATENAME").Text);
                Assert.Equal("受让", Ui.Get<ComboBox>(f, "cboINTRODUCETYPE").Text);
                Text(f, "txtPATENTNAME", "引进发动机专利二");
            });
            Assert.Equal(new[] { "修改成功" }, Ui.Messages);
            row = Rows("select * from IntroPatents where LEGALCODE='S1'").Rows[0];
            Assert.Equal("引进发动机专利二", row["PATENTNAME"]);
            Assert.Equal("0301", row["STATENAME"]);

            // Imported intro patents bring attachments under IntroPatents\<guid>.
            string folder = Folder("IntroPatents", row["PGUID"]);
            Directory.CreateDirectory(folder);
            System.IO.File.WriteAllText(Path.Combine(folder, "a.pdf"), "a");
            Sql("insert into Attachments (FILEPATH,PGUID) values ('IntroPatents\\a.pdf','" + row["PGUID"] + "')");
            DeleteFirst(panel, "IntroPatents");
        }
    }
}
