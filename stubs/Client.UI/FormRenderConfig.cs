// Stand-in for Client.UI.Base.Configs.FormRenderConfig of the Client.UI skin library.
using System.Drawing;

namespace Client.UI.Base.Configs
{
    /// <summary>
    /// What a form render sets up for its UIForm: whether the user may resize the window and
    /// where the title text is drawn (an empty rectangle means the default place).
    /// </summary>
    public class FormRenderConfig
    {
        public FormRenderConfig()
        {
            this.CanResize = true;
        }

        public bool CanResize { get; set; }

        public Rectangle FormTextRect { get; set; }
    }
}
