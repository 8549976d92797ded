using System;
using System.Data;
using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class ucframeRightIntroPatent : UserControl
    {
        public object SelectedItem { get; set; }

        public ucframeRightIntroPatent()
        {
        }

        public void InitializeDefault(DataSet ds)
        {
        }
    }
}
