using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmPatentEdit : Form
    {
        public PatentReport.Model.Organizationals objUnit;

        public frmPatentEdit()
        {
        }

        public frmPatentEdit(object obj)
        {
        }

        public frmPatentEdit(object obj, bool copy)
        {
        }
    }
}
