using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmOrganizational : Form
    {
        public frmOrganizational()
        {
        }
    }
}
