// Stand-in for the title renders of the Client.UI skin library: Client.UI.Base.Render.TitleRender
// and Client.UI.Forms.NormalTitleRender.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Client.UI.Base.Forms.Title;

namespace Client.UI.Base.Render
{
    /// <summary>
    /// Holds the title buttons of a UIForm, draws them and presses the one the user clicks.
    /// UIForm creates it with the parameterless constructor, hands it the form, then calls
    /// AddCustomButtons.
    /// </summary>
    public class TitleRender
    {
        protected Form m_HostForm;
        private readonly List<TitleButton> m_Buttons = new List<TitleButton>();
        private TitleButton m_Hover;
        private TitleButton m_Pressed;

        public virtual void AddCustomButtons()
        {
        }

        protected void AddButton(TitleButton button)
        {
            this.m_Buttons.Add(button);
        }

        internal void Attach(Form form)
        {
            this.m_HostForm = form;
        }

        /// <summary>
        /// The lowest edge of the buttons, in client coordinates.
        /// </summary>
        internal int Bottom
        {
            get
            {
                int bottom = 0;
                foreach (TitleButton button in this.m_Buttons)
                {
                    bottom = System.Math.Max(bottom, button.Bounds.Bottom);
                }
                return bottom;
            }
        }

        internal void Paint(Graphics g)
        {
            foreach (TitleButton button in this.m_Buttons)
            {
                button.Paint(g, button == this.m_Hover, button == this.m_Pressed && button == this.m_Hover);
            }
        }

        internal bool MouseMove(Point p)
        {
            TitleButton button = this.HitTest(p);
            if (button != this.m_Hover)
            {
                this.m_Hover = button;
                this.Redraw();
            }
            return button != null;
        }

        internal bool MouseDown(Point p)
        {
            this.m_Pressed = this.HitTest(p);
            this.Redraw();
            return this.m_Pressed != null;
        }

        /// <summary>
        /// A button is pressed when the mouse goes up over the button it went down on.
        /// </summary>
        internal bool MouseUp(Point p)
        {
            TitleButton button = this.m_Pressed;
            this.m_Pressed = null;
            this.Redraw();
            if (button != null && button == this.HitTest(p))
            {
                button.ButtonPressed(p);
            }
            return button != null;
        }

        internal void MouseLeave()
        {
            this.m_Hover = null;
            this.Redraw();
        }

        private TitleButton HitTest(Point p)
        {
            foreach (TitleButton button in this.m_Buttons)
            {
                if (button.Bounds.Contains(p))
                {
                    return button;
                }
            }
            return null;
        }

        private void Redraw()
        {
            if (!this.m_HostForm.IsDisposed)
            {
                this.m_HostForm.Invalidate(new Rectangle(0, 0, this.m_HostForm.ClientSize.Width, this.Bottom + 1));
            }
        }
    }
}

namespace Client.UI.Forms
{
    /// <summary>
    /// Close, maximize and minimize, drawn as marks from the top right corner leftwards.
    /// </summary>
    public class NormalTitleRender : Client.UI.Base.Render.TitleRender
    {
        public override void AddCustomButtons()
        {
            base.AddCustomButtons();
            this.AddButton(new CloseButton(this.m_HostForm) { TitleBoxOffset = new Point(0, 0) });
            this.AddButton(new MaximizeButton(this.m_HostForm) { TitleBoxOffset = new Point(33, 0) });
            this.AddButton(new MinimizeButton(this.m_HostForm) { TitleBoxOffset = new Point(66, 0) });
        }
    }
}
