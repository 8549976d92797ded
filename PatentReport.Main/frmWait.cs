/*
 * A fixed dialog with a single centred label. ControlBox is off so it has no close button, and it
 * stays out of the taskbar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 等待窗口：后台处理期间以模态方式显示，处理完成后由调用方关闭
    /// </summary>
    public class frmWait : Form
    {
        public frmWait()
        {
            Label label = new Label();
            label.Text = "正在处理，请稍候...";
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            Text = "提示";
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
