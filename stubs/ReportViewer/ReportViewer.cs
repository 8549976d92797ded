// Stand-in for the ReportViewer control of Microsoft ReportViewer for Windows Forms
// (Microsoft.Reporting.WinForms). It lists the report's parameters instead of rendering it.
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Shows the parameters of its LocalReport (name, prompt, value) in a list after
    /// RefreshReport, and saves that list to a file the user picks in ExportDialog. The Show*
    /// and WaitControlDisplayAfter settings are kept for the designer.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly ListView m_List = new ListView();

        public ReportViewer()
        {
            this.LocalReport = new LocalReport();
            this.m_List.Dock = DockStyle.Fill;
            this.m_List.View = View.Details;
            this.m_List.FullRowSelect = true;
            this.m_List.GridLines = true;
            this.m_List.Columns.Add("Parameter", 180);
            this.m_List.Columns.Add("Prompt", 200);
            this.m_List.Columns.Add("Value", 160);
            this.Controls.Add(this.m_List);
        }

        public LocalReport LocalReport { get; private set; }

        public bool ShowContextMenu { get; set; }

        public bool ShowFindControls { get; set; }

        public bool ShowRefreshButton { get; set; }

        public bool ShowStopButton { get; set; }

        public int WaitControlDisplayAfter { get; set; }

        public void RefreshReport()
        {
            this.m_List.BeginUpdate();
            this.m_List.Items.Clear();
            foreach (string[] row in this.LocalReport.Rows())
            {
                this.m_List.Items.Add(new ListViewItem(row));
            }
            this.m_List.EndUpdate();
        }

        /// <summary>
        /// Asks for a file name and writes the shown rows there as comma separated UTF-8 text with
        /// a header line; returns the dialog's answer.
        /// </summary>
        public DialogResult ExportDialog(RenderingExtension extension)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = extension.LocalizedName + "|*" + extension.FileExtension;
                dialog.DefaultExt = extension.FileExtension;
                DialogResult result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    StringBuilder text = new StringBuilder();
                    text.AppendLine(string.Join(",", this.m_List.Columns.Cast<ColumnHeader>().Select(c => Quote(c.Text))));
                    foreach (ListViewItem item in this.m_List.Items)
                    {
                        text.AppendLine(string.Join(",", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => Quote(s.Text))));
                    }
                    File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
                }
                return result;
            }
        }

        private static string Quote(string field)
        {
            bool plain = field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0;
            return plain ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
        }
    }
}
