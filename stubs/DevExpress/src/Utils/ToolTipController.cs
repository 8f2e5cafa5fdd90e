// Stand-in for the DevExpress WinForms suite: ToolTipController and DefaultToolTipController, the tooltips of a group of controls and their settings (delays, colours).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Shows a Windows Forms tooltip for the controls it serves: those given a text by SetToolTip
    /// and those that name it as their ToolTipController. While the mouse moves over such a
    /// control, GetActiveObjectInfo lets handlers pick the tooltip for the point; after
    /// InitialDelay BeforeShow is raised and the tooltip shows for AutoPopDelay. With
    /// AllowHtmlText the text's HTML tags are taken out (a line break tag becomes a new line).
    /// </summary>
    [ToolboxItem(true)]
    public class ToolTipController : Component
    {
        static readonly ToolTipController _Default = new ToolTipController();
        static readonly Regex BreakTag = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        static readonly Regex AnyTag = new Regex(@"<[^>]*>");

        readonly AppearanceObject _Appearance = new AppearanceObject();
        readonly Dictionary<Control, string> _Texts = new Dictionary<Control, string>();
        readonly List<Control> _Clients = new List<Control>();
        ToolTip _ToolTip;
        Timer _ShowTimer;
        Control _PendingControl;
        ToolTipControlInfo _PendingInfo;
        Point _PendingPoint;
        Control _ShownControl;
        object _ShownObject;

        public ToolTipController()
        {
            ShowShadow = true;
            InitialDelay = 500;
            AutoPopDelay = 5000;
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>The controller the application's controls use unless they name another.</summary>
        public static ToolTipController DefaultController
        {
            get { return _Default; }
        }

        /// <summary>A shadow under the tooltip (kept only).</summary>
        [DefaultValue(true)]
        public bool ShowShadow { get; set; }

        [DefaultValue(500)]
        public int InitialDelay { get; set; }

        [DefaultValue(5000)]
        public int AutoPopDelay { get; set; }

        /// <summary>The texts hold HTML formatting tags.</summary>
        [DefaultValue(false)]
        public bool AllowHtmlText { get; set; }

        /// <summary>The tooltip's colours, used where Options switch them on.</summary>
        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        /// <summary>Gives the control a tooltip text; null or empty takes it away.</summary>
        public void SetToolTip(Control control, string toolTip)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(toolTip)) _Texts.Remove(control);
            else _Texts[control] = toolTip;
            AddClientControl(control);
            if (_ShownControl == control || _PendingControl == control) HideHint();
        }

        /// <summary>Serves the control from now on: its mouse moves ask for tooltips.</summary>
        internal void AddClientControl(Control control)
        {
            if (control == null || _Clients.Contains(control)) return;
            _Clients.Add(control);
            control.MouseMove += Client_MouseMove;
            control.MouseLeave += Client_MouseLeave;
            control.MouseDown += Client_MouseDown;
            control.Disposed += Client_Disposed;
        }

        internal void RemoveClientControl(Control control)
        {
            if (control == null || !_Clients.Remove(control)) return;
            control.MouseMove -= Client_MouseMove;
            control.MouseLeave -= Client_MouseLeave;
            control.MouseDown -= Client_MouseDown;
            control.Disposed -= Client_Disposed;
            _Texts.Remove(control);
            if (_ShownControl == control || _PendingControl == control) HideHint();
        }

        void Client_MouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            string text;
            _Texts.TryGetValue(control, out text);
            ToolTipControlInfo info = string.IsNullOrEmpty(text) ? null : new ToolTipControlInfo(control, text);
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location, info);
            if (GetActiveObjectInfo != null) GetActiveObjectInfo(this, args);
            info = args.Info;
            if (info == null || string.IsNullOrEmpty(info.Text))
            {
                HideHint();
                return;
            }
            object obj = info.Object ?? control;
            if (control == _ShownControl && Equals(obj, _ShownObject)) return;
            if (control == _PendingControl && Equals(obj, _PendingInfo.Object ?? control))
            {
                _PendingPoint = e.Location;
                return;
            }
            HideHint();
            _PendingControl = control;
            _PendingInfo = info;
            _PendingPoint = e.Location;
            if (_ShowTimer == null)
            {
                _ShowTimer = new Timer();
                _ShowTimer.Tick += ShowTimer_Tick;
            }
            _ShowTimer.Interval = Math.Max(1, InitialDelay);
            _ShowTimer.Start();
        }

        void Client_MouseLeave(object sender, EventArgs e)
        {
            HideHint();
        }

        void Client_MouseDown(object sender, MouseEventArgs e)
        {
            HideHint();
        }

        void Client_Disposed(object sender, EventArgs e)
        {
            RemoveClientControl((Control)sender);
        }

        void ShowTimer_Tick(object sender, EventArgs e)
        {
            _ShowTimer.Stop();
            Control control = _PendingControl;
            ToolTipControlInfo info = _PendingInfo;
            _PendingControl = null;
            _PendingInfo = null;
            if (control == null || control.IsDisposed || !control.Visible) return;
            ToolTipControllerShowEventArgs args = new ToolTipControllerShowEventArgs(control, info.Object, info.Text, info.Title, info.IconType);
            if (BeforeShow != null) BeforeShow(this, args);
            string text = ToPlainText(args.ToolTip);
            if (string.IsNullOrEmpty(text)) return;
            if (_ToolTip == null) _ToolTip = new ToolTip();
            _ToolTip.ToolTipTitle = ToPlainText(args.Title) ?? string.Empty;
            _ToolTip.ToolTipIcon = ToIcon(args.IconType);
            if (_Appearance.Options.UseBackColor && !_Appearance.BackColor.IsEmpty) _ToolTip.BackColor = _Appearance.BackColor;
            if (_Appearance.Options.UseForeColor && !_Appearance.ForeColor.IsEmpty) _ToolTip.ForeColor = _Appearance.ForeColor;
            // The tooltip shows as a plain System.Windows.Forms ToolTip, placed below the pointer
            // by the height of the current cursor (or by 20 pixels when there is none). DevExpress
            // instead draws its own tooltip window.
            _ToolTip.Show(text, control, _PendingPoint.X, _PendingPoint.Y + (Cursor.Current != null ? Cursor.Current.Size.Height : 20), Math.Max(1, AutoPopDelay));
            _ShownControl = control;
            _ShownObject = info.Object ?? control;
        }

        void HideHint()
        {
            if (_ShowTimer != null) _ShowTimer.Stop();
            _PendingControl = null;
            _PendingInfo = null;
            if (_ShownControl != null && _ToolTip != null && !_ShownControl.IsDisposed) _ToolTip.Hide(_ShownControl);
            _ShownControl = null;
            _ShownObject = null;
        }

        string ToPlainText(string text)
        {
            if (text == null || !AllowHtmlText) return text;
            return AnyTag.Replace(BreakTag.Replace(text, Environment.NewLine), string.Empty);
        }

        /// <summary>
        /// ToolTipIcon has only Error, Warning, Info and None. So Hand shows the Error icon,
        /// Exclamation shows Warning, and Asterisk and Question both show Info, where DevExpress
        /// shows a question icon for Question. Any other type shows no icon.
        /// </summary>
        static ToolTipIcon ToIcon(ToolTipIconType iconType)
        {
            switch (iconType)
            {
                case ToolTipIconType.Error:
                case ToolTipIconType.Hand:
                    return ToolTipIcon.Error;
                case ToolTipIconType.Warning:
                case ToolTipIconType.Exclamation:
                    return ToolTipIcon.Warning;
                case ToolTipIconType.Information:
                case ToolTipIconType.Asterisk:
                case ToolTipIconType.Question:
                    return ToolTipIcon.Info;
                default:
                    return ToolTipIcon.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                HideHint();
                foreach (Control control in _Clients.ToArray()) RemoveClientControl(control);
                if (_ShowTimer != null) _ShowTimer.Dispose();
                if (_ToolTip != null) _ToolTip.Dispose();
                _ShowTimer = null;
                _ToolTip = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>A component that gives access to the application-wide tooltip settings in a designer.</summary>
    [ToolboxItem(true)]
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController()
        {
        }

        public DefaultToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipController DefaultController
        {
            get { return ToolTipController.DefaultController; }
        }
    }
}
