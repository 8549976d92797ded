/*
 * Binds the main form base to its form and title renderers.
 */
namespace PatentReport.Main.UI.Forms
{
    using Client.UI.Forms;

    public class Main : UIForm<MainFormRender, MainTitleRender>
    {
        public Main()
        {
        }
    }
}
