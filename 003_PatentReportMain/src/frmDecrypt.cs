using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmDecrypt : Form
    {
        public frmDecrypt(PatentReport.Model.Patents patent)
        {
        }
    }
}
