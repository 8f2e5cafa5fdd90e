// Stand-in for the DevExpress WinForms suite: RepositoryItemCheckEdit, the settings of a check box editor.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The caption of the check box and the values it stands for: EditValue is ValueChecked,
    /// ValueUnchecked or ValueGrayed (true, false and null by default).
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string _Caption = string.Empty;

        public RepositoryItemCheckEdit()
        {
            ValueChecked = true;
            ValueUnchecked = false;
            ValueGrayed = null;
            DisplayValueChecked = string.Empty;
            DisplayValueUnchecked = string.Empty;
            DisplayValueGrayed = string.Empty;
        }

        public override string EditorTypeName
        {
            get { return "CheckEdit"; }
        }

        [Localizable(true)]
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public object ValueChecked { get; set; }

        public object ValueUnchecked { get; set; }

        public object ValueGrayed { get; set; }

        /// <summary>Texts shown for the states where a text is shown instead of the box (kept only).</summary>
        [Localizable(true)]
        public string DisplayValueChecked { get; set; }

        [Localizable(true)]
        public string DisplayValueUnchecked { get; set; }

        [Localizable(true)]
        public string DisplayValueGrayed { get; set; }

        [DefaultValue(false)]
        public bool AllowGrayed { get; set; }

        /// <summary>The editor sizes its width to the caption.</summary>
        [DefaultValue(false)]
        public bool AutoWidth
        {
            get { return _AutoWidth; }
            set { _AutoWidth = value; OnPropertiesChanged(); }
        }
        bool _AutoWidth;

        /// <summary>Where the check box stands: Near (left), Center or Far (right) of the editor.</summary>
        [DefaultValue(HorzAlignment.Default)]
        public HorzAlignment GlyphAlignment
        {
            get { return _GlyphAlignment; }
            set { _GlyphAlignment = value; OnPropertiesChanged(); }
        }
        HorzAlignment _GlyphAlignment;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemCheckEdit source = item as RepositoryItemCheckEdit;
            if (source == null) return;
            _Caption = source.Caption;
            ValueChecked = source.ValueChecked;
            ValueUnchecked = source.ValueUnchecked;
            ValueGrayed = source.ValueGrayed;
            AllowGrayed = source.AllowGrayed;
            _GlyphAlignment = source.GlyphAlignment;
            _AutoWidth = source.AutoWidth;
        }
    }
}
