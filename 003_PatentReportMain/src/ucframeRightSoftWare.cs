using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class ucframeRightSoftWare : UserControl
    {
        public object SelectedItem { get; set; }

        public ucframeRightSoftWare()
        {
        }

        public void InitializeDefault(DataSet ds)
        {
        }
    }
}
