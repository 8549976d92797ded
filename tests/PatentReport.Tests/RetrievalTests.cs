/*
 * Exercises frmAdvancedRetrieval, the 信息查询 form, by filling its filter controls and calling its
 * private handlers. Open resets the database, deletes the saved-search file and seeds a two-level
 * unit tree with four patents whose fields each filter can tell apart. Search clicks 检索 and reads
 * the names from the frmResult form that opens. Where reads the private SearchCondition result, so
 * a restored saved search can be compared with the conditions it was saved from.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PatentReport.Main;
using PatentReport.Utility.Xml;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>信息查询: search patents into frmResult; save, restore and delete a search.</summary>
    [Collection(TestDb.Collection)]
    public class RetrievalTests
    {
        /// <summary>
        /// Shared by all tests. State lives in the test database, which Open resets.
        /// </summary>
        private static readonly BLLFactory Bll = new BLLFactory();

        private static void AddPatent(string name, string applyType, string applyDate, string legalCode, string endDate = "2030-01-01", string coapplicant = "", string state = "30020001")
        {
            Bll.PatentsBll.Add(new PatentReport.Model.Patents
            {
                PATENTNAME = name, PATENTNO = "ZL" + name.Length, APPLYTYPE = applyType, PATENTTYPE = "10040001", STATENAME = state,
                APPLYDATE = DateTime.Parse(applyDate), ACCREDITDATE = DateTime.Parse(applyDate), ENDDATE = DateTime.Parse(endDate),
                LEGALDATE = DateTime.Now, LASTMODIFYDATE = DateTime.Now, OPRDATE = DateTime.Now,
                LEGALCODE = legalCode, PGUID = Guid.NewGuid(), COAPPLICANT = coapplicant, APPLICANT = "", INVENTOR = "", CHECKSTATE = 1, PLEVEL = 3
            });
        }

        /// <summary>Units 一号单位 (L1) over 二号单位 (L2); four patents; the 信息查询 page shown.</summary>
        private static frmAdvancedRetrieval Open()
        {
            TestDb.Reset();
            // Saved searches persist in Retrieval.xml next to the binaries. Without this delete,
            // searches from earlier runs would appear in the tree.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Retrieval.xml"));
            Bll.OrganizationalsBll.Add(new PatentReport.Model.Organizationals { LEGALCODE = "L1", UNITFULLNAME = "一号单位", PLEGALCODE = "-1" });
            Bll.OrganizationalsBll.Add(new PatentReport.Model.Organizationals { LEGALCODE = "L2", UNITFULLNAME = "二号单位", PLEGALCODE = "L1" });
            AddPatent("雷达天线", "10030001", "2020-03-01", "L1");
            AddPatent("声呐阵列", "10030002", "2021-05-01", "L1");
            // The only patent with an end date in 2022, a co-applicant and state 0102, so the
            // combined filters can single it out.
            AddPatent("雷达电源", "10030002", "2022-07-01", "L2", "2022-09-01", "甲所", "0102");
            AddPatent("舵机", "10030002", "2023-01-01", "L2");
            frmAdvancedRetrieval f = new frmAdvancedRetrieval();
            f.Show();
            return f;
        }

        /// <summary>Clicks 检索; returns the names frmResult lists (the first row whole in row).</summary>
        private static List<string> Search(frmAdvancedRetrieval f, List<string> row = null)
        {
            List<string> names = new List<string>();
            Ui.Run(() => Ui.Call(f, "btnSearch_Click"), form =>
            {
                ListView list = Ui.Get<ListView>(form, "listView1");
                // SubItems[1] is the patent name. Sorting makes the comparison independent of the
                // result order.
                names = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).OrderBy(n => n).ToList();
                if (row != null) row.AddRange(list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
                // Returning OK closes frmResult so the search call returns.
                return DialogResult.OK;
            });
            return names;
        }

        private static string Where(frmAdvancedRetrieval f)
        {
            // SearchCondition is private and takes no arguments, so it is invoked by reflection to
            // read the built condition text.
            return (string)typeof(frmAdvancedRetrieval).GetMethod("SearchCondition", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
        }

        [Fact]
        public void SearchByNameShowsTheOneMatchingPatentWithTheListColumns()
        {
            frmAdvancedRetrieval f = Open();
            Ui.Get<ucTextBox>(f, "ucTxtPatentName").Text = "天线";
            List<string> row = new List<string>();
            Assert.Equal(new[] { "雷达天线" }, Search(f, row));
            // frmResult shows 20 columns per patent. Items 5 to 8 are the type, patent type,
            // country and apply-date columns.
            Assert.Equal(20, row.Count);
            Assert.Equal(new[] { "国内专利", "发明专利", "中国", "2020-03-01" }, row.Skip(5).Take(4));
            Assert.Equal("公开", row[19]);
            f.Dispose();
        }

        [Fact]
        public void SavedSearchIsListedRestoredWithTheSameConditionsAndResultAndDeleted()
        {
            frmAdvancedRetrieval f = Open();
            ucframeLeft units = Ui.Get<ucframeLeft>(f, "ucframeLeft1");
            // L2 is the only child of the root unit L1.
            TreeNode l2 = units.Nodes[0].Nodes[0];
            units.SelectedNode = l2;
            l2.Checked = true;
            Ui.Get<ucTextBox>(f, "ucTxtPatentName").Text = "雷达";
            Ui.Get<ucTextBox>(f, "ucTxtCOAPPLICANT").Text = "甲所";
            Ui.Get<ComboBox>(f, "cboApplyType").SelectedValue = "10030002";
            Ui.Get<ComboBox>(f, "cboDateType").SelectedIndex = 2;
            Ui.Get<DateTimePicker>(f, "dtpStartDate").Value = new DateTime(2022, 1, 1);
            Ui.Get<DateTimePicker>(f, "dtpEndDate").Value = new DateTime(2022, 12, 31);
            Ui.Get<ucTreeComboBox>(f, "ucTcbstatename").Tag = "0102";
            Ui.Get<CheckBox>(f, "cboxLevel").Checked = true;
            // Inserted after the filters are set and before the search, so it applies to the run
            // the expected result checks.
            Bll.DecryptsBll.Insert("insert into Decrypts (PGUID,OPERATE) select PGUID,'解密' from Patents where PATENTNAME='雷达电源'");
            // Captured before saving, so the restored conditions can be compared with it later.
            string saved = Where(f);
            Assert.Equal(new[] { "雷达电源" }, Search(f));

            // 保存检索式: an empty name is refused, then the named search is kept under the unit.
            List<string> refused = null;
            Ui.Run(() => Ui.Call(f, "button1_Click"), form =>
            {
                // The first OK, with the name still empty, must be refused with a message and keep
                // the dialog open.
                Ui.Run(() => Ui.Call(form, "btnOK_Click"));
                refused = Ui.Messages.ToList();
                Ui.Get<TextBox>(form, "txtName").Text = "雷达检索";
                Ui.Call(form, "btnOK_Click");
                return DialogResult.None;
            });
            Assert.Equal(new[] { "请输入检索式名称" }, refused);
            TreeView tree = Ui.Get<TreeView>(f, "ucTreeView1");
            TreeNode unit = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
            // Saved searches are grouped under the root 我的检索 by the unit that was selected when
            // saving.
            Assert.Equal(new[] { "我的检索", "二号单位", "雷达检索" }, new[] { tree.Nodes[0].Text, unit.Text, unit.Nodes[0].Text });

            // 重置 clears every filter: all four patents.
            Ui.Call(f, "button3_Click");
            // button3 resets the form's filters. The unit tree is also unchecked and deselected
            // here, and only then does the search return all four patents.
            l2.Checked = false;
            units.SelectedNode = null;
            Assert.Equal(4, Search(f).Count);

            // Selecting the saved node restores its conditions and unit. The result must equal the
            // original single match.
            tree.SelectedNode = unit.Nodes[0];
            Assert.Equal(saved, Where(f));
            Assert.Equal(new[] { "雷达电源" }, Search(f));

            Ui.Call(f, "tsmiDel_Click");
            Assert.Empty(tree.Nodes[0].Nodes);
            // Deleting removes the entry from the tree and from the persisted file.
            Assert.Empty(RetrievalUtility.Read());

            // A condition whose text holds AND is restored whole.
            Ui.Get<ucTextBox>(f, "ucTxtAGENCY").Text = "STANDARD";
            units.SelectedNode = l2;
            saved = Where(f);
            Ui.Run(() => Ui.Call(f, "button1_Click"), form =>
            {
                Ui.Get<TextBox>(form, "txtName").Text = "代理机构";
                Ui.Call(form, "btnOK_Click");
                return DialogResult.None;
            });
            Ui.Call(f, "button3_Click");
            // Selecting runs the restore, which could show a message box. Ui.Run captures any, and
            // none are expected.
            Ui.Run(() => tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0]);
            Assert.Empty(Ui.Messages);
            Assert.Equal(saved, Where(f));
            f.Dispose();
        }
    }
}
