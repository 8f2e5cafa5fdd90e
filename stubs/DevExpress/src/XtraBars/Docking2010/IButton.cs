// Stand-in for the DevExpress WinForms suite: IButton and IButtonProperties, a button in a panel header.
using System.Drawing;

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>A button shown in a header (e.g. a dock panel's custom header buttons).</summary>
    public interface IButton
    {
        IButtonProperties Properties { get; }
    }

    /// <summary>What a header button shows and carries.</summary>
    public interface IButtonProperties
    {
        string Caption { get; set; }
        Image Image { get; set; }
        string ToolTip { get; set; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        ButtonStyle Style { get; set; }
        object Tag { get; set; }
    }
}
