/*
 * Read-only help window; all of its text is set at design time.
 */
using System;
using System.Windows.Forms;

namespace PatentReport.Main
{
    /// <summary>
    /// 帮助：说明工具栏各项与各页签的用途（只读）
    /// </summary>
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }
    }
}
