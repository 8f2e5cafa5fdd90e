// Stand-in for the DevExpress WinForms suite: ToolTipControlInfo, the tooltip a ToolTipController shows for an object under the mouse.
namespace DevExpress.Utils
{
    /// <summary>
    /// Object names the thing the tooltip is about (a cell, a control); the controller keeps the
    /// tooltip up while the mouse stays over the same object and shows it anew for another.
    /// </summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
            : this(obj, text, ToolTipIconType.None)
        {
        }

        public ToolTipControlInfo(object obj, string text, ToolTipIconType iconType)
        {
            Object = obj;
            Text = text;
            IconType = iconType;
            Title = string.Empty;
        }

        public object Object { get; set; }

        public string Text { get; set; }

        public string Title { get; set; }

        public ToolTipIconType IconType { get; set; }
    }
}
