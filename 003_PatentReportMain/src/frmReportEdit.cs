using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmReportEdit : Form
    {
        public string year;
        public string quarter;
        public string currentlegalcode;
        public PatentReport.Model.Reports currentreportModels;
        public PatentReport.Model.Reports returnModel;

        public frmReportEdit(PatentReport.Model.Reports model)
        {
        }
    }
}
