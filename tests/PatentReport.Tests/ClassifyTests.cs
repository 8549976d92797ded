/*
 * Tests of the classification manager against a freshly reset database. Each test builds an .xls
 * sheet with NPOI, imports it through the form's import handler, and then checks the
 * ClassifyVersion and Classify rows and the trees the forms show. Import writes the sheet to a
 * temp file, opens frmClassifyManager, and answers the open dialog by typing the path into its
 * editable combo box and pressing its accept button. It then deletes the file and returns the
 * shown form, which the caller disposes. Rows and Tree flatten query results and tree nodes into
 * strings, so a whole result is compared in one assertion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using PatentReport.Main;
using Xunit;

namespace PatentReport.Tests
{
    /// <summary>技术分类 (frmClassifyManager): import a version from .xls, add, rename and delete custom categories; frmClassifyPropose.</summary>
    [Collection(TestDb.Collection)]
    public class ClassifyTests
    {
        /// <summary>
        /// Runs raw SQL against the test database, both for the rows that are compared and for
        /// counts.
        /// </summary>
        private static readonly PatentReport.BLL.Classify Bll = new PatentReport.BLL.Classify();

        private static string[] Rows(string sql)
        {
            // Each row becomes its values joined by '|' in column order; for example, CODE,NAME
            // gives "100|国防科技". DBNull turns into empty text.
            return Bll.SelectInDataSet(sql).Tables[0].Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray();
        }

        private static IEnumerable<Control> All(Control c)
        {
            // Depth first, each control before its own children, so controls nested inside panels
            // of a dialog are found too.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>导入新技术分类 on a sheet (by default a root of 项目背景 and two children); the open dialog is answered with the file.</summary>
        private static frmClassifyManager Import(string[][] cells = null)
        {
            // The imported version is expected under the title 分类2.0, which matches this file's
            // name.
            string file = Path.Combine(Path.GetTempPath(), "分类2.0.xls");
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // Row 0 holds the headings. Code 100 has parent code 0 and flag 0; 101 and 102 name
            // 100 as their parent and carry flag 1.
            cells = cells ?? new[]
            {
                new[] { "代码", "名称", "父分类代码", "分类名称", "是否为根节点" },
                new[] { "100", "国防科技", "0", "专利项目背景", "0" },
                new[] { "101", "预研", "100", "专利项目背景", "1" },
                new[] { "102", "型号", "100", "专利项目背景", "1" },
            };
            // Every cell, codes and flags included, is written as a string cell.
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++)
                    row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (FileStream fs = File.Create(file))
                book.Write(fs);
            frmClassifyManager frm = new frmClassifyManager();
            frm.Show();
            Ui.Run(() => Ui.Call(frm, "tsmi_daoru_Click"), f =>
            {
                // Message boxes are left unanswered; only the file dialog is filled in.
                if (f.GetType().Name == "MessageBoxForm")
                    return DialogResult.None;
                // The first combo box in DropDown style is the dialog's editable file-name box.
                // Its text is set to the sheet before the accept button is clicked.
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                ((IButtonControl)f.AcceptButton).PerformClick();
                return DialogResult.None;
            });
            // The file is removed once the handler has returned, so the import must have read it
            // by then.
            File.Delete(file);
            return frm;
        }

        private static string[] Tree(TreeNodeCollection nodes)
        {
            // Each node gives its text, followed by its descendants prefixed with its text and
            // '/'. For example, 国防科技 with child 预研 yields "国防科技" and then "国防科技/预研"; deeper levels
            // nest the same way.
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Tree(n.Nodes).Select(c => n.Text + "/" + c))).ToArray();
        }

        /// <summary>The version opens (the others close) and is selected with its tree; the register pickers of the open version offer it. A sheet short of a column fails with a message.</summary>
        [Fact]
        public void ImportStoresTheVersionOpenAndItsRowsWhichTheTreesAndPickersShow()
        {
            TestDb.Reset();
            frmClassifyManager frm = Import();
            // The import adds version ID 2 with OPENFLAG 1 and leaves the existing 分类 1.0 at 0, so
            // only one version is open.
            Assert.Equal(new[] { "1|分类 1.0|0", "2|分类2.0|1" }, Rows("select ID,TITLE,OPENFLAG from ClassifyVersion order by ID"));
            // The stored rows keep the sheet's codes, parent codes and flags exactly as written.
            Assert.Equal(new[] { "100|国防科技|0|0", "101|预研|100|1", "102|型号|100|1" }, Rows("select CODE,NAME,PCODE,ROOTFLAG from Classify where VERSIONID=2 order by CODE"));
            ucTreeView versions = Ui.Get<ucTreeView>(frm, "ucTreeView1");
            Assert.Equal(new[] { "分类 1.0", "分类2.0" }, Tree(versions.Nodes));
            // The node of the new version, the second one, is the selected node.
            Assert.Same(versions.Nodes[1], versions.SelectedNode);
            string[] tree = { "国防科技", "国防科技/预研", "国防科技/型号" };
            Assert.Equal(tree, Tree(Ui.Get<ucTreeView>(frm, "ucTreeView2").Nodes));
            Assert.Empty(Ui.Get<ucTreeView>(frm, "ucTreeView3").Nodes);
            frm.Dispose();

            // frmPatentEdit is checked without being shown, frmSoftwareEdit after Show. Both
            // project-background pickers must list the same three categories of the open version.
            frmPatentEdit patent = new frmPatentEdit();
            Assert.Equal(tree, Tree(Ui.Get<ucTreeComboBox>(patent, "uctcbPROJECTBACKGROUND").Nodes));
            patent.Dispose();
            frmSoftwareEdit software = new frmSoftwareEdit();
            software.Show();
            Assert.Equal(tree, Tree(Ui.Get<ucTreeComboBox>(software, "uctcbPROJECTBACKGROUND").Nodes));
            software.Dispose();

            // A sheet without the 父分类代码 column fails, and the user is told so.
            Import(new[] { new[] { "代码", "名称", "分类名称", "是否为根节点" }, new[] { "200", "民用", "专利项目背景", "0" } }).Dispose();
            // Exactly one message is expected, and it must begin with 导入失败.
            Assert.StartsWith("导入失败", Ui.Messages.Single());
        }

        /// <summary>
        /// A custom category is stored under the picked node with a proposal that frmClassifyPropose
        /// lists; renaming it, before a reload too, updates that row; it is then deleted by its ID.
        /// Imported categories are not deleted.
        /// </summary>
        [Fact]
        public void ACustomCategoryIsStoredWithAProposalRenamedInPlaceAndDeletedImportedOnesAreKept()
        {
            TestDb.Reset();
            // The proposal row records the current unit code and user name, which are checked
            // below as U01 and admin.
            pub.CurrentOrganizationals = new PatentReport.Model.Organizationals { UNITCODE = "U01" };
            pub.CurrentUser = new PatentReport.Model.Users { USERNAME = "admin" };
            frmClassifyManager frm = Import();
            ucTreeView tree = Ui.Get<ucTreeView>(frm, "ucTreeView2");
            // Selecting the root makes the added category a child of 国防科技.
            tree.SelectedNode = tree.Nodes[0];
            Ui.Call(frm, "ilBKAdd_Click");
            // After 预研 and 型号, the added node is the third child of the root.
            TreeNode node = tree.Nodes[0].Nodes[2];
            Ui.Call(frm, "ucTreeView2_AfterLabelEdit", new NodeLabelEditEventArgs(node, "自定义"));
            // A custom category is picked out by CODE equal to PCODE. Here it takes code 100 with
            // parent 100, version 2 and flag 1, under the type 专利项目背景.
            Assert.Equal(new[] { "100|自定义|100|专利项目背景|2|1" }, Rows("select CODE,NAME,PCODE,TYPENAME,VERSIONID,ROOTFLAG from Classify where CODE=PCODE"));
            frmClassifyPropose propose = new frmClassifyPropose();
            ListViewItem item = Ui.Get<ListView>(propose, "listView1").Items.Cast<ListViewItem>().Single();
            // Each cell is cut at its first space, so the date column compares by its yyyy-MM-dd
            // part only.
            Assert.Equal(new[] { "1", "在国防科技分类中中增加了自定义", "", "U01", "admin", DateTime.Now.ToString("yyyy-MM-dd") }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text.Split(' ')[0]).ToArray());
            propose.Dispose();

            // Renaming the custom node again and then the imported root must update the existing
            // rows. Ordered by ID, the root stays first and the custom row last.
            Ui.Call(frm, "ucTreeView2_AfterLabelEdit", new NodeLabelEditEventArgs(node, "自定义二"));
            Ui.Call(frm, "ucTreeView2_AfterLabelEdit", new NodeLabelEditEventArgs(tree.Nodes[0], "国防"));
            Assert.Equal(new[] { "国防|0", "预研|100", "型号|100", "自定义二|100" }, Rows("select NAME,PCODE from Classify where VERSIONID=2 order by ID"));
            // Renaming adds no proposal; the one from the addition is still the only row.
            Assert.Equal(1, Bll.Exists("select count(*) from Proposes"));

            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            // An imported child is selected, so the deletion is refused with a single message and
            // no row changes.
            Ui.Run(() => Ui.Call(frm, "ilBKDel_Click"));
            Assert.Equal(new[] { "只允许删除自定义分类" }, Ui.Messages);
            tree.SelectedNode = node;
            // With the custom node selected, deletion removes its row and its tree node, leaving
            // the root with two children.
            Ui.Call(frm, "ilBKDel_Click");
            Assert.Equal(new[] { "国防|0", "预研|100", "型号|100" }, Rows("select NAME,PCODE from Classify where VERSIONID=2 order by ID"));
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);
            frm.Dispose();
        }
    }
}
