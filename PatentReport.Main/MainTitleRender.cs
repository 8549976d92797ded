/*
 * Adds close, maximize/restore, minimize and menu buttons to the host form's title bar after the
 * base buttons. Each button's normal, hover and pressed images are cut from one strip: index 3
 * gives normal, 2 hover and 1 pressed. Each offset is the previous offset plus the previous box
 * width: 6, 53 (6+47), 86 (53+33) and 119 (86+33). This packs the boxes side by side.
 */
using System.Drawing;
using System.Windows.Forms;
using Client.UI.Base.Forms.Title;
using Client.UI.Base.Render;
using Client.UI.Base.Utils;
using PatentReport.Main.Properties;

namespace PatentReport.Main
{
    public class MainTitleRender : TitleRender
    {
        /// <summary>
        /// Buttons are added after the base set, each with sliced normal, hover and pressed images.
        /// </summary>
        public override void AddCustomButtons()
        {
            // The base buttons are added before these four, so they come first in the button list.
            base.AddCustomButtons();
            Image image = null;
            // If loading an image or adding a button throws, the empty catch hides the error.
            // Buttons already added stay, and the rest are skipped.
            try
            {
                // The close strip has 47-wide frames, while the other strips have 33-wide frames,
                // matching each TitleBoxSize.
                image = Resources.title_button_close;
                base.AddButton(new CloseButton(base.m_HostForm)
                {
                    TitleBoxOffset = new Point(6, -1),
                    TitleBoxSize = new Size(47, 22),
                    NormalImage = image.GetImageIndex(47, 22, 3),
                    HoverImage = image.GetImageIndex(47, 22, 2),
                    PressedImage = image.GetImageIndex(47, 22, 1)
                });
                // The restore strip feeds the Max* images, which are shown instead while the form
                // is maximized.
                image = Resources.title_button_max;
                // The restore strip gets its own variable because both strips are sliced in the
                // same initializer.
                Image restoreImage = Resources.title_button_restore;
                base.AddButton(new MaximizeButton(base.m_HostForm)
                {
                    TitleBoxOffset = new Point(53, -1),
                    TitleBoxSize = new Size(33, 22),
                    NormalImage = image.GetImageIndex(33, 22, 3),
                    HoverImage = image.GetImageIndex(33, 22, 2),
                    PressedImage = image.GetImageIndex(33, 22, 1),
                    MaxNormalImage = restoreImage.GetImageIndex(33, 22, 3),
                    MaxHoverImage = restoreImage.GetImageIndex(33, 22, 2),
                    MaxPressedImage = restoreImage.GetImageIndex(33, 22, 1)
                });
                image = Resources.title_button_min;
                base.AddButton(new MinimizeButton(base.m_HostForm)
                {
                    TitleBoxOffset = new Point(86, -1),
                    TitleBoxSize = new Size(33, 22),
                    NormalImage = image.GetImageIndex(33, 22, 3),
                    HoverImage = image.GetImageIndex(33, 22, 2),
                    PressedImage = image.GetImageIndex(33, 22, 1)
                });
                image = Resources.title_button_menuChose;
                // This initializer runs after the MenuButton constructor, so its 119,-1 offset
                // replaces the 70,0 that the constructor sets.
                base.AddButton(new MenuButton(base.m_HostForm)
                {
                    TitleBoxOffset = new Point(119, -1),
                    TitleBoxSize = new Size(33, 22),
                    NormalImage = image.GetImageIndex(33, 22, 3),
                    HoverImage = image.GetImageIndex(33, 22, 2),
                    PressedImage = image.GetImageIndex(33, 22, 1)
                });
            }
            catch
            {
            }
        }
    }
}
