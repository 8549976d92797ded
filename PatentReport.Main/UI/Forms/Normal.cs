/*
 * Form that fixes UIForm's render type arguments to DefaultFormRender and NormalTitleRender.
 */
using Client.UI.Forms;

namespace PatentReport.Main.UI.Forms
{
    public class Normal : UIForm<Client.UI.Render.DefaultFormRender, NormalTitleRender>
    {
        public Normal()
            : base()
        {

        }
    }
}
