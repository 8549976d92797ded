using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmStatistical : Form
    {
        public frmStatistical()
        {
        }
    }
}
