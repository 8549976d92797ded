// Stand-in for Client.UI.Contorls.UIContextMenuStrip of the Client.UI skin library.
using System.Drawing;
using System.Windows.Forms;
using Client.UI.Base.Enums;

namespace Client.UI.Contorls
{
    /// <summary>
    /// A ContextMenuStrip. The style properties are kept for the designer; the menu is drawn the
    /// standard way.
    /// </summary>
    public class UIContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }

        public Color Back { get; set; }

        public int BackRadius { get; set; }

        public Color Base { get; set; }

        public Color DropDownImageSeparator { get; set; }

        public Color Fore { get; set; }

        public Color HoverFore { get; set; }

        public bool ItemAnamorphosis { get; set; }

        public Color ItemBorder { get; set; }

        public bool ItemBorderShow { get; set; }

        public Color ItemHover { get; set; }

        public Color ItemPressed { get; set; }

        public int ItemRadius { get; set; }

        public RoundStyle ItemRadiusStyle { get; set; }

        public Color ItemSplitter { get; set; }

        public RoundStyle RadiusStyle { get; set; }

        public bool TitleAnamorphosis { get; set; }

        public Color TitleColor { get; set; }

        public int TitleRadius { get; set; }

        public RoundStyle TitleRadiusStyle { get; set; }
    }
}
