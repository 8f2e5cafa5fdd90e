// Stand-in for the DevExpress WinForms suite: RepositoryItemPopupBase, the settings and events of editors with a drop-down window.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public override string EditorTypeName
        {
            get { return "PopupBaseEdit"; }
        }

        /// <summary>Size of the drop-down window; empty for its natural size.</summary>
        public Size PopupFormSize { get; set; }

        public Size PopupFormMinSize { get; set; }

        /// <summary>The index of a button (other than the combo and drop-down buttons, which always do) that opens the drop-down; 0 for none more.</summary>
        [DefaultValue(0)]
        public int ActionButtonIndex { get; set; }

        /// <summary>Whether the user can resize the drop-down window.</summary>
        [DefaultValue(true)]
        public bool PopupSizeable { get; set; } = true;

        /// <summary>Frame of the drop-down window (kept only).</summary>
        public PopupBorderStyles PopupBorderStyle { get; set; }

        /// <summary>The key that closes an open popup and accepts its value (kept only).</summary>
        public DevExpress.Utils.KeyShortcut CloseUpKey { get; set; }

        /// <summary>Whether the drop-down window casts a shadow (kept only).</summary>
        public bool ShowPopupShadow { get; set; }

        /// <summary>Raised before the drop-down opens; Cancel keeps it closed.</summary>
        public event CancelEventHandler QueryPopUp;

        /// <summary>Raised after the drop-down has opened.</summary>
        public event EventHandler Popup;

        /// <summary>Raised while the drop-down closes, with the value it will give the editor.</summary>
        public event CloseUpEventHandler CloseUp;

        /// <summary>Raised after the drop-down has closed.</summary>
        public event ClosedEventHandler Closed;

        public override void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemPopupBase source = item as RepositoryItemPopupBase;
                if (source == null) return;
                PopupFormSize = source.PopupFormSize;
                PopupFormMinSize = source.PopupFormMinSize;
            }
            finally
            {
                EndUpdate();
            }
        }

        internal bool RaiseQueryPopUp(object sender)
        {
            CancelEventArgs e = new CancelEventArgs();
            if (QueryPopUp != null) QueryPopUp(sender, e);
            return !e.Cancel;
        }

        internal void RaisePopup(object sender)
        {
            if (Popup != null) Popup(sender, EventArgs.Empty);
        }

        internal void RaiseCloseUp(object sender, CloseUpEventArgs e)
        {
            if (CloseUp != null) CloseUp(sender, e);
        }

        internal void RaiseClosed(object sender, ClosedEventArgs e)
        {
            if (Closed != null) Closed(sender, e);
        }
    }
}
