// Stand-in for the DevExpress WinForms suite: RepositoryItemTrackBar, the settings of a track bar editor.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Range, steps, ticks and orientation of a TrackBarControl; each change is passed on to the
    /// editor (PropertiesChanged).
    /// </summary>
    public class RepositoryItemTrackBar : RepositoryItem
    {
        int _Minimum;
        int _Maximum = 10;
        int _SmallChange = 1;
        int _LargeChange = 5;
        int _TickFrequency = 1;
        TickStyle _TickStyle = TickStyle.BottomRight;
        Orientation _Orientation = Orientation.Horizontal;

        public override string EditorTypeName
        {
            get { return "TrackBarControl"; }
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return _Minimum; }
            set { if (_Minimum != value) { _Minimum = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(10)]
        public int Maximum
        {
            get { return _Maximum; }
            set { if (_Maximum != value) { _Maximum = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(1)]
        public int SmallChange
        {
            get { return _SmallChange; }
            set { if (_SmallChange != value) { _SmallChange = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(5)]
        public int LargeChange
        {
            get { return _LargeChange; }
            set { if (_LargeChange != value) { _LargeChange = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(1)]
        public int TickFrequency
        {
            get { return _TickFrequency; }
            set { if (_TickFrequency != value) { _TickFrequency = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(TickStyle.BottomRight)]
        public TickStyle TickStyle
        {
            get { return _TickStyle; }
            set { if (_TickStyle != value) { _TickStyle = value; OnPropertiesChanged(); } }
        }

        [DefaultValue(Orientation.Horizontal)]
        public Orientation Orientation
        {
            get { return _Orientation; }
            set { if (_Orientation != value) { _Orientation = value; OnPropertiesChanged(); } }
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemTrackBar source = item as RepositoryItemTrackBar;
                if (source == null) return;
                Minimum = source.Minimum;
                Maximum = source.Maximum;
                SmallChange = source.SmallChange;
                LargeChange = source.LargeChange;
                TickFrequency = source.TickFrequency;
                TickStyle = source.TickStyle;
                Orientation = source.Orientation;
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
