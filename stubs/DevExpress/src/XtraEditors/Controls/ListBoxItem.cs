// Stand-in for the DevExpress WinForms suite: ListBoxItem and CheckedListBoxItem, the items of list box editors.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of a list box: a value, shown as its text.</summary>
    public class ListBoxItem
    {
        object _Value;

        public ListBoxItem()
        {
        }

        public ListBoxItem(object value)
        {
            _Value = value;
        }

        public virtual object Value
        {
            get { return _Value; }
            set { _Value = value; OnChanged(); }
        }

        public object Tag { get; set; }

        /// <summary>Raised when something shown of the item changed.</summary>
        internal event EventHandler Changed;

        protected void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return _Value == null ? string.Empty : _Value.ToString();
        }
    }

    /// <summary>An item with a check box: the value, its text (Description) and its check state.</summary>
    public class CheckedListBoxItem : ListBoxItem
    {
        string _Description;
        CheckState _CheckState;
        bool _Enabled = true;

        public CheckedListBoxItem()
        {
        }

        public CheckedListBoxItem(object value)
            : base(value)
        {
        }

        public CheckedListBoxItem(object value, bool isChecked)
            : this(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, CheckState checkState)
            : this(value, null, checkState)
        {
        }

        public CheckedListBoxItem(object value, string description)
            : this(value, description, CheckState.Unchecked)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState)
            : this(value, description, checkState, true)
        {
        }

        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
            : base(value)
        {
            _Description = description;
            _CheckState = checkState;
            _Enabled = enabled;
        }

        /// <summary>The text shown; the value's text when none is set.</summary>
        public string Description
        {
            get { return _Description; }
            set { _Description = value; OnChanged(); }
        }

        public CheckState CheckState
        {
            get { return _CheckState; }
            set
            {
                if (_CheckState == value) return;
                _CheckState = value;
                OnChanged();
            }
        }

        /// <summary>Whether the item is checked (CheckState Checked).</summary>
        public bool Checked
        {
            get { return _CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        /// <summary>Checked becomes Unchecked; Unchecked and Indeterminate become Checked.</summary>
        public void InvertCheckState()
        {
            CheckState = _CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
        }

        /// <summary>A disabled item is shown greyed and cannot be checked by the user.</summary>
        public bool Enabled
        {
            get { return _Enabled; }
            set { _Enabled = value; OnChanged(); }
        }

        public override string ToString()
        {
            return !string.IsNullOrEmpty(_Description) ? _Description : base.ToString();
        }
    }
}
