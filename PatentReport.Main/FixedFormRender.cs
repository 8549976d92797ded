/*
 * Sets up a form renderer that turns off resizing and places the title text at 7,7, as wide as the
 * host form and one font line tall.
 */
using Client.UI.Base.Configs;
using Client.UI.Base.Render;
using System.Drawing;

namespace PatentReport.Main
{
    public class FixedFormRender : FormRender
    {
        public override void FormRenderConfigInit(FormRenderConfig config)
        {
            config.CanResize = false;
            config.FormTextRect = new Rectangle(7, 7, this.m_HostForm.Width, this.m_HostForm.Font.Height);
        }
    }
}
