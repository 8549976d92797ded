using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmSaveRetrieval : Form
    {
        public string saveText;

        public frmSaveRetrieval()
        {
        }
    }
}
