// Stand-in for the DevExpress WinForms suite: TrackBarControl, a track bar editor whose EditValue is its position.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A Windows Forms TrackBar that takes its range, steps, ticks and orientation from
    /// Properties (the repository item registered under EditorTypeName). EditValue is Value;
    /// ValueChanged and EditValueChanged follow each other.
    /// </summary>
    [ToolboxItem(true)]
    public class TrackBarControl : TrackBar, BaseEdit
    {
        readonly RepositoryItem _Properties;
        IStyleController _StyleController;

        public TrackBarControl()
        {
            _Properties = CreateRepositoryItem();
            _Properties.SetOwnerEdit(this);
            _Properties.PropertiesChanged += delegate { ApplyProperties(); };
            ApplyProperties();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemTrackBar Properties
        {
            get { return _Properties as RepositoryItemTrackBar; }
        }

        RepositoryItem BaseEdit.Properties
        {
            get { return _Properties; }
        }

        [Browsable(false)]
        public virtual string EditorTypeName
        {
            get { return "TrackBarControl"; }
        }

        /// <summary>The position; a value outside Minimum..Maximum is brought to the nearest bound.</summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        [Bindable(true)]
        public object EditValue
        {
            get { return Value; }
            set
            {
                int position = value == null || value is DBNull ? Minimum : Convert.ToInt32(value);
                position = Math.Max(Minimum, Math.Min(Maximum, position));
                if (position == Value) return;
                ChangingEventArgs changing = new ChangingEventArgs(Value, position);
                if (EditValueChanging != null) EditValueChanging(this, changing);
                if (changing.Cancel) return;
                Value = position;
            }
        }

        /// <summary>Shared appearance the track bar takes over.</summary>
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

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        /// <summary>Makes the repository item registered under EditorTypeName.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            RepositoryItem item = info != null ? info.CreateRepositoryItem() : null;
            return item ?? new RepositoryItemTrackBar();
        }

        /// <summary>Called after the orientation taken from Properties changed.</summary>
        protected virtual void OnOrientationChanged()
        {
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            _Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        void ApplyProperties()
        {
            RepositoryItemTrackBar p = Properties;
            if (p == null) return;
            // The range is widened first, so the new bounds never cross the old ones.
            Minimum = Math.Min(Minimum, p.Minimum);
            Maximum = Math.Max(p.Minimum, p.Maximum);
            Minimum = p.Minimum;
            SmallChange = Math.Max(0, p.SmallChange);
            LargeChange = Math.Max(0, p.LargeChange);
            TickFrequency = p.TickFrequency;
            TickStyle = p.TickStyle;
            if (Orientation != p.Orientation)
            {
                Orientation = p.Orientation;
                OnOrientationChanged();
            }
        }
    }
}
