using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class ucframeRightTradeMark : UserControl
    {
        public object SelectedItem { get; set; }

        public ucframeRightTradeMark()
        {
        }

        public void InitializeDefault(DataSet ds)
        {
        }
    }
}
