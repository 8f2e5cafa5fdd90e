// Stand-in for the DevExpress WinForms suite: MaskProperties and MaskType, the input mask of a text editor.
using System;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        DateTime,
        DateTimeAdvancingCaret,
        Numeric,
        RegEx,
        Regular,
        Simple,
        Custom
    }

    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic
    }

    /// <summary>
    /// The mask set for a text editor. A RegEx mask is checked when the editor is left: text that
    /// does not match it whole is not taken as the value.
    /// </summary>
    public class MaskProperties
    {
        MaskType _MaskType;
        string _EditMask = string.Empty;

        public MaskProperties()
        {
            PlaceHolder = '_';
            ShowPlaceHolders = true;
        }

        public MaskType MaskType
        {
            get { return _MaskType; }
            set { _MaskType = value; OnChanged(); }
        }

        public string EditMask
        {
            get { return _EditMask; }
            set { _EditMask = value ?? string.Empty; OnChanged(); }
        }

        public bool ShowPlaceHolders { get; set; }

        public char PlaceHolder { get; set; }

        public bool UseMaskAsDisplayFormat { get; set; }

        public bool IgnoreMaskBlank { get; set; }

        /// <summary>How typed text is completed from the mask (kept only).</summary>
        public AutoCompleteType AutoComplete { get; set; }

        /// <summary>Beep on input the mask refuses (kept only).</summary>
        public bool BeepOnError { get; set; }

        /// <summary>Whether the literal characters of the mask are part of the value (kept only).</summary>
        public bool SaveLiteral { get; set; }

        public event EventHandler Changed;

        public virtual void Assign(MaskProperties source)
        {
            if (source == null) return;
            _MaskType = source.MaskType;
            _EditMask = source.EditMask;
            ShowPlaceHolders = source.ShowPlaceHolders;
            PlaceHolder = source.PlaceHolder;
            UseMaskAsDisplayFormat = source.UseMaskAsDisplayFormat;
            IgnoreMaskBlank = source.IgnoreMaskBlank;
            OnChanged();
        }

        /// <summary>True when the text is acceptable for this mask (only RegEx masks are checked).</summary>
        public bool IsMatch(string text)
        {
            if (_MaskType != MaskType.RegEx || string.IsNullOrEmpty(_EditMask) || string.IsNullOrEmpty(text))
                return true;
            return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + _EditMask + ")$");
        }

        void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }
}
