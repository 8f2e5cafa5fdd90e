// Stand-in for the DevExpress WinForms suite: PopupBaseEdit, a button editor that opens a drop-down window from its combo button.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The combo (or drop-down) button, F4 and Alt+Down open the window that CreatePopupForm
    /// makes; ClosePopup takes the window's ResultValue as EditValue, CancelPopup drops it.
    /// </summary>
    public class PopupBaseEdit : ButtonEdit, IPopupControl
    {
        PopupBaseForm _PopupForm;
        DateTime _ClosedAt = DateTime.MinValue;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties
        {
            get { return base.Properties as RepositoryItemPopupBase; }
        }

        public override string EditorTypeName
        {
            get { return "PopupBaseEdit"; }
        }

        [Browsable(false)]
        public bool IsPopupOpen { get; private set; }

        /// <summary>The drop-down window, or null before it is first opened.</summary>
        [Browsable(false)]
        protected PopupBaseForm PopupForm
        {
            get { return _PopupForm; }
        }

        Control IPopupControl.PopupWindow
        {
            get { return _PopupForm; }
        }

        protected virtual bool CanShowPopup
        {
            get { return Enabled && Properties != null && !Properties.ReadOnly; }
        }

        public event CancelEventHandler QueryPopUp;

        /// <summary>Raised before the drop-down closes taking its value; Cancel keeps it open.</summary>
        public event CancelEventHandler QueryCloseUp;

        public event EventHandler Popup;

        public event CloseUpEventHandler CloseUp;

        public event ClosedEventHandler Closed;

        /// <summary>Called after the drop-down window has opened, before the Popup event.</summary>
        protected virtual void OnPopupShown()
        {
        }

        /// <summary>Called after the drop-down window has closed, before the Closed event.</summary>
        protected virtual void OnPopupClosed(PopupCloseMode closeMode)
        {
        }

        /// <summary>Makes the drop-down window; an editor without one returns null.</summary>
        protected virtual PopupBaseForm CreatePopupForm()
        {
            return null;
        }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || !CanShowPopup) return;
            CancelEventArgs query = new CancelEventArgs();
            if (QueryPopUp != null) QueryPopUp(this, query);
            if (query.Cancel || !Properties.RaiseQueryPopUp(this)) return;
            if (_PopupForm == null || _PopupForm.IsDisposed) _PopupForm = CreatePopupForm();
            if (_PopupForm == null) return;
            IsPopupOpen = true;
            _PopupForm.ShowPopupForm();
            OnPopupShown();
            if (Popup != null) Popup(this, EventArgs.Empty);
            Properties.RaisePopup(this);
        }

        /// <summary>Closes the drop-down and takes its value (unless a QueryCloseUp handler keeps it open).</summary>
        public void ClosePopup()
        {
            ClosePopup(PopupCloseMode.Normal);
        }

        /// <summary>Closes the drop-down and keeps the old value.</summary>
        public void CancelPopup()
        {
            ClosePopup(PopupCloseMode.Cancel);
        }

        /// <summary>Closes the drop-down; every mode but Cancel takes its value.</summary>
        public void ClosePopup(PopupCloseMode closeMode)
        {
            if (!IsPopupOpen) return;
            if (closeMode != PopupCloseMode.Cancel && QueryCloseUp != null)
            {
                CancelEventArgs query = new CancelEventArgs();
                QueryCloseUp(this, query);
                if (query.Cancel) return;
            }
            ClosePopupCore(closeMode);
        }

        protected virtual void ClosePopupCore(PopupCloseMode closeMode)
        {
            if (!IsPopupOpen) return;
            IsPopupOpen = false;
            _ClosedAt = DateTime.Now;
            bool accept = closeMode != PopupCloseMode.Cancel;
            CloseUpEventArgs e = new CloseUpEventArgs(accept ? _PopupForm.ResultValue : EditValue, accept, closeMode);
            if (CloseUp != null) CloseUp(this, e);
            Properties.RaiseCloseUp(this, e);
            _PopupForm.HidePopupForm();
            if (e.AcceptValue) EditValue = e.Value;
            OnPopupClosed(closeMode);
            ClosedEventArgs closed = new ClosedEventArgs(closeMode);
            if (Closed != null) Closed(this, closed);
            Properties.RaiseClosed(this, closed);
            if (CanFocus) Focus();
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            int index = Properties.Buttons.IndexOf(button);
            bool opens = button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown
                || (Properties.ActionButtonIndex > 0 && index == Properties.ActionButtonIndex);
            if (!opens) return;
            if (IsPopupOpen)
                ClosePopup();
            else if ((DateTime.Now - _ClosedAt).TotalMilliseconds > 300)
                ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled && (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)))
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _PopupForm != null)
            {
                _PopupForm.Dispose();
                _PopupForm = null;
            }
            base.Dispose(disposing);
        }
    }
}
