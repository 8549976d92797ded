using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmImplements : Form
    {
        public frmImplements(PatentReport.Model.Patents patent)
        {
        }
    }
}
