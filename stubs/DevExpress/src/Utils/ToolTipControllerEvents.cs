// Stand-in for the DevExpress WinForms suite: the events of a ToolTipController (GetActiveObjectInfo, BeforeShow) and their arguments.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Raised while the mouse moves over a control of the controller. Info holds the control's own
    /// tooltip (null when it has none); a handler sets the tooltip for the point, or null for none.
    /// </summary>
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point controlMousePosition, ToolTipControlInfo info)
        {
            SelectedControl = control;
            ControlMousePosition = controlMousePosition;
            Info = info;
        }

        public Control SelectedControl { get; private set; }

        /// <summary>The mouse position in the control's coordinates.</summary>
        public Point ControlMousePosition { get; private set; }

        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Raised just before a tooltip shows; a handler may change its text, title and icon.</summary>
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs(Control control, object obj, string toolTip, string title, ToolTipIconType iconType)
        {
            SelectedControl = control;
            SelectedObject = obj;
            ToolTip = toolTip;
            Title = title;
            IconType = iconType;
        }

        public Control SelectedControl { get; private set; }

        public object SelectedObject { get; private set; }

        public string ToolTip { get; set; }

        public string Title { get; set; }

        public ToolTipIconType IconType { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);
}
