using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmResult : Form
    {
        public frmResult(string where)
        {
        }
    }
}
