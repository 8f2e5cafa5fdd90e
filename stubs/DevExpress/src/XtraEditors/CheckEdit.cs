// Stand-in for the DevExpress WinForms suite: CheckEdit, a check box editor whose EditValue is the value of its state.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A CheckBox showing Properties.Caption. Checked and EditValue follow each other: EditValue is
    /// Properties.ValueChecked, ValueUnchecked or (with AllowGrayed) ValueGrayed.
    /// </summary>
    [ToolboxItem(true)]
    public class CheckEdit : CheckBox, BaseEdit
    {
        readonly RepositoryItemCheckEdit _Properties = new RepositoryItemCheckEdit();
        IStyleController _StyleController;
        object _EditValue = false;
        int _SyncLock;

        /// <summary>
        /// This stub derives from the WinForms CheckBox, so CheckBox members such as CheckState,
        /// ThreeState, AutoCheck and CheckAlign are reachable on it directly. DevExpress's own
        /// CheckEdit is not a WinForms CheckBox.
        /// </summary>
        public CheckEdit()
        {
            _Properties.SetOwnerEdit(this);
            _Properties.PropertiesChanged += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCheckEdit Properties
        {
            get { return _Properties; }
        }

        RepositoryItem BaseEdit.Properties
        {
            get { return _Properties; }
        }

        [Browsable(false)]
        public string EditorTypeName
        {
            get { return "CheckEdit"; }
        }

        [Bindable(true), DefaultValue(false)]
        public object EditValue
        {
            get { return _EditValue; }
            set
            {
                if (Equals(value, _EditValue)) return;
                ChangingEventArgs changing = new ChangingEventArgs(_EditValue, value);
                if (EditValueChanging != null) EditValueChanging(this, changing);
                if (changing.Cancel) return;
                _EditValue = changing.NewValue;
                _SyncLock++;
                try
                {
                    if (Equals(_EditValue, _Properties.ValueChecked)) CheckState = CheckState.Checked;
                    else if (_Properties.AllowGrayed && Equals(_EditValue, _Properties.ValueGrayed)) CheckState = CheckState.Indeterminate;
                    else CheckState = CheckState.Unchecked;
                }
                finally
                {
                    _SyncLock--;
                }
                OnEditValueChanged();
            }
        }

        /// <summary>Shared appearance the check box takes over.</summary>
        [DefaultValue(null)]
        public IStyleController StyleController
        {
            get { return _StyleController; }
            set
            {
                _StyleController = value;
                if (value != null) value.ApplyTo(this);
            }
        }

        /// <summary>Hint shown over the check box.</summary>
        [DefaultValue(null)]
        public string ToolTip
        {
            get { return _ToolTip; }
            set
            {
                _ToolTip = value;
                if (_ToolTipWindow == null) _ToolTipWindow = new System.Windows.Forms.ToolTip();
                _ToolTipWindow.SetToolTip(this, value);
            }
        }
        string _ToolTip;
        System.Windows.Forms.ToolTip _ToolTipWindow;

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            _Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            if (_SyncLock > 0) return;
            switch (CheckState)
            {
                case CheckState.Checked: EditValue = _Properties.ValueChecked; break;
                case CheckState.Indeterminate: EditValue = _Properties.ValueGrayed; break;
                default: EditValue = _Properties.ValueUnchecked; break;
            }
        }

        void ApplyProperties()
        {
            Text = _Properties.Caption;
            ThreeState = _Properties.AllowGrayed;
            AutoCheck = !_Properties.ReadOnly;
            if (_Properties.AutoWidth) AutoSize = true;
            switch (_Properties.GlyphAlignment)
            {
                case DevExpress.Utils.HorzAlignment.Center: CheckAlign = System.Drawing.ContentAlignment.MiddleCenter; break;
                case DevExpress.Utils.HorzAlignment.Far: CheckAlign = System.Drawing.ContentAlignment.MiddleRight; break;
                default: CheckAlign = System.Drawing.ContentAlignment.MiddleLeft; break;
            }
        }
    }
}
