using System.Windows.Forms;

namespace PatentReport.Main
{
    public partial class frmexcel : Form
    {
    }
}
