/*
 * Exports the units ticked in the left tree to a .zip package and imports such packages. Export
 * builds an IN list from the selected units, queries each ticked category (passing null for the
 * rest) and hands everything to frmProcess.ExportData; success is judged by whether the file
 * exists afterwards. Import empties the temporary folder, unzips into it, imports the package's
 * top folder, then reloads the shared pub.organData and the tree.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PatentReport.Utility;

namespace PatentReport.Main
{
    /// <summary>
    /// 导入导出：导出所选单位的数据包（XML与附件压缩为.zip），导入上报的数据包
    /// </summary>
    public partial class frmExport : Form
    {
        public frmExport()
        {
            InitializeComponent();
        }

        private void frmExport_Load(object sender, EventArgs e)
        {
            // The tree is filled from the organization data cached in pub.
            ucframeLeft1.Refresh(pub.organData);
        }

        private void btnExportBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "数据包(*.zip)|*.zip";
            // The default name is the current organization's LEGALCODE followed by an eight-digit
            // yyyyMMdd date. With no current organization, it is the date alone.
            dialog.FileName = (pub.CurrentOrganizationals == null ? "" : pub.CurrentOrganizationals.LEGALCODE) + DateTime.Now.ToString("yyyyMMdd") + ".zip";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtExportPath.Text = dialog.FileName;
            }
        }

        private void btnImportBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "数据包(*.zip)|*.zip";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtImportPath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// 导出所选单位及其勾选类别的数据，不导出的类别传null
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // The returned string is pasted into the IN clause below; an empty string means no
            // unit is ticked.
            string units = ucframeLeft1.GetSelectedUnits();
            string savePath = txtExportPath.Text.Trim();
            if (units == "")
            {
                MessageBox.Show("请选择要导出的单位");
                return;
            }
            // The check is case-insensitive, and an empty path also fails it.
            if (!savePath.EndsWith(".zip", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择导出文件路径（.zip）");
                return;
            }
            string where = " where LEGALCODE in (" + units + ")";
            BLLFactory bll = new BLLFactory();
            // Deleting first means the File.Exists check afterwards succeeds only if ExportData
            // wrote a new file.
            if (File.Exists(savePath))
            {
                File.Delete(savePath);
            }
            using (frmProcess frm = new frmProcess())
            {
                frm.Show();
                // Organizationals rows are always exported. Note that the argument order (Patents,
                // Softwares, IntroPatents, Trademarks, Reports) differs from the checkbox order.
                frm.ExportData(bll.OrganizationalsBll.SelectIn("select * from Organizationals" + where),
                    chkPatent.Checked ? bll.PatentsBll.SelectIn("select * from Patents" + where) : null,
                    chkSoftware.Checked ? bll.SoftwaresBll.SelectIn("select * from Softwares" + where) : null,
                    chkIntroPatent.Checked ? bll.IntroPatentsBll.SelectIn("select * from IntroPatents" + where) : null,
                    chkTrademark.Checked ? bll.TrademarksBll.SelectIn("select * from Trademarks" + where) : null,
                    chkReport.Checked ? bll.ReportsBll.SelectIn("select * from Reports" + where) : null,
                    savePath, chkAttachment.Checked);
            }
            // Nothing is shown when no file was produced.
            if (File.Exists(savePath))
            {
                MessageBox.Show("导出成功！");
            }
        }

        /// <summary>
        /// 解压数据包到导入临时目录，导入其中以包名命名的文件夹，再重新加载单位
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtImportPath.Text))
            {
                MessageBox.Show("请选择要导入的数据包");
                return;
            }
            pub p = new pub();
            // The folder is cleared so files from an earlier import are not mixed in.
            if (p.ChildFolderExit(Program.IMPORT_TEMP_PATH))
            {
                p.ChildFolderDelete(Program.IMPORT_TEMP_PATH, true);
            }
            ZipClass zip = new ZipClass();
            string entryname;
            if (!zip.UnZip(txtImportPath.Text, Program.IMPORT_TEMP_PATH, out entryname))
            {
                MessageBox.Show("解压失败：" + zip.Desc);
                return;
            }
            using (frmProcess frm = new frmProcess())
            {
                frm.Show();
                // The first path segment of the entry name is used, so "pkg\data.xml" gives "pkg".
                // It is appended with no separator, so IMPORT_TEMP_PATH must end with one.
                frm.ImportData(Program.IMPORT_TEMP_PATH + entryname.TrimStart('\\', '/').Split('\\', '/')[0]);
            }
            // Units are reloaded because the import may add new ones, and other forms read this
            // shared cache.
            pub.organData = new BLLFactory().OrganizationalsBll.SelectInDataSet("select * from Organizationals");
            ucframeLeft1.Refresh(pub.organData);
        }
    }
}
