// Stand-in for the DevExpress WinForms suite: GridEmbeddedNavigator, the record navigator a grid control can show under its rows.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid
{
    /// <summary>The stand-in's grid shows no navigator; which buttons it would show is kept only.</summary>
    public class GridEmbeddedNavigator
    {
        readonly NavigatorButtons _Buttons = new NavigatorButtons();

        public NavigatorButtons Buttons
        {
            get { return _Buttons; }
        }

        public BorderStyles ButtonStyle { get; set; }

        public string AccessibleDescription { get; set; }

        public string AccessibleName { get; set; }

        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }

        public AnchorStyles Anchor { get; set; }

        public Image BackgroundImage { get; set; }

        public ImageLayout BackgroundImageLayout { get; set; }

        public ImeMode ImeMode { get; set; }

        public DevExpress.XtraEditors.NavigatorButtonsTextLocation TextLocation { get; set; }

        public Size MaximumSize { get; set; }

        public string ToolTip { get; set; }

        public ToolTipIconType ToolTipIconType { get; set; }

        public string ToolTipTitle { get; set; }
    }

    /// <summary>
    /// This stub has only nine buttons; the DevExpress NavigatorButtons also offers PrevPage and
    /// NextPage, which page through the records.
    /// </summary>
    public class NavigatorButtons
    {
        readonly NavigatorButton _First = new NavigatorButton();
        readonly NavigatorButton _Prev = new NavigatorButton();
        readonly NavigatorButton _Next = new NavigatorButton();
        readonly NavigatorButton _Last = new NavigatorButton();
        readonly NavigatorButton _Append = new NavigatorButton();
        readonly NavigatorButton _Remove = new NavigatorButton();
        readonly NavigatorButton _Edit = new NavigatorButton();
        readonly NavigatorButton _EndEdit = new NavigatorButton();
        readonly NavigatorButton _CancelEdit = new NavigatorButton();

        public NavigatorButton First { get { return _First; } }
        public NavigatorButton Prev { get { return _Prev; } }
        public NavigatorButton Next { get { return _Next; } }
        public NavigatorButton Last { get { return _Last; } }
        public NavigatorButton Append { get { return _Append; } }
        public NavigatorButton Remove { get { return _Remove; } }
        public NavigatorButton Edit { get { return _Edit; } }
        public NavigatorButton EndEdit { get { return _EndEdit; } }
        public NavigatorButton CancelEdit { get { return _CancelEdit; } }
    }

    public class NavigatorButton
    {
        public NavigatorButton()
        {
            Visible = true;
        }

        public bool Visible { get; set; }

        /// <summary>The button's tooltip.</summary>
        public string Hint { get; set; }
    }
}
