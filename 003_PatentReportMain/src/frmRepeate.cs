using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmRepeate : Form
    {
        public System.Collections.Generic.List<string> repeateNo;
        public System.Collections.Generic.List<string> selectedPatentNoList = new System.Collections.Generic.List<string>();

        public frmRepeate(int type)
        {
        }
    }
}
