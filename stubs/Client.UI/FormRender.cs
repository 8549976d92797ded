// Stand-in for the form renders of the Client.UI skin library: Client.UI.Base.Render.FormRender,
// Client.UI.Render.DefaultFormRender and Client.UI.Forms.MainFormRender.
using System.Windows.Forms;
using Client.UI.Base.Configs;

namespace Client.UI.Base.Render
{
    /// <summary>
    /// Sets up a UIForm's frame. UIForm creates it with the parameterless constructor and then
    /// hands it the form, so m_HostForm is set before FormRenderConfigInit runs (on Load and on
    /// each resize).
    /// </summary>
    public class FormRender
    {
        protected Form m_HostForm;

        public virtual void FormRenderConfigInit(FormRenderConfig config)
        {
        }

        internal void Attach(Form form)
        {
            this.m_HostForm = form;
        }
    }
}

namespace Client.UI.Render
{
    /// <summary>
    /// The plain frame: resizable, title text at the default place.
    /// </summary>
    public class DefaultFormRender : Client.UI.Base.Render.FormRender
    {
    }
}

namespace Client.UI.Forms
{
    /// <summary>
    /// The main window's frame: resizable, title text at the default place.
    /// </summary>
    public class MainFormRender : Client.UI.Base.Render.FormRender
    {
    }
}
