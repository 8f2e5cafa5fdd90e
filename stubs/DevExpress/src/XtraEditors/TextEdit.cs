// Stand-in for the DevExpress WinForms suite: TextEdit, a text box editor whose EditValue follows the typed text.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Mask;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A TextBox with an EditValue. Typing parses the text into EditValue at once; setting
    /// EditValue shows its display text; leaving the editor shows the display text of the
    /// value typed.
    /// </summary>
    [ToolboxItem(true)]
    public partial class TextEdit : TextBox, BaseEdit
    {
        /// <summary>The current value.</summary>
        protected object fEditValue;

        /// <summary>The value before the last change.</summary>
        protected object fOldEditValue;

        readonly RepositoryItem _Properties;
        BaseEditViewInfo _ViewInfo;
        int _TextLock;
        bool _ParsingText;
        bool _AppearanceBackColor, _AppearanceForeColor;

        public TextEdit()
        {
            _Properties = CreateRepositoryItem();
            _Properties.SetOwnerEdit(this);
            _Properties.PropertiesChanged += OnRepositoryItemChanged;
            _Properties.Appearance.Changed += delegate { ApplyProperties(); };
            _ViewInfo = _Properties.CreateViewInfo();
            ApplyProperties();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        /// <summary>The bar manager whose menus the editor's context menu would use; the stand-in keeps the text box's own menu.</summary>
        [DefaultValue(null)]
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }

        public RepositoryItemTextEdit Properties
        {
            get { return _Properties as RepositoryItemTextEdit; }
        }

        RepositoryItem BaseEdit.Properties
        {
            get { return _Properties; }
        }

        [Browsable(false)]
        public virtual string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        [Browsable(false)]
        protected internal BaseEditViewInfo ViewInfo
        {
            get { return _ViewInfo; }
        }

        [Bindable(true), DefaultValue(null), RefreshProperties(RefreshProperties.All)]
        public virtual object EditValue
        {
            get { return fEditValue; }
            set { SetEditValueCore(value); }
        }

        [Browsable(false)]
        public object OldEditValue
        {
            get { return fOldEditValue; }
        }

        /// <summary>The text shown for the current value.</summary>
        [Browsable(false)]
        public string DisplayText
        {
            get { return FormatDisplayText(EditValue); }
        }

        [Browsable(false)]
        public bool IsModified { get; set; }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        /// <summary>Raised for the text shown for the value; the handler may replace it.</summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;

        /// <summary>A tooltip of several lines, shown over the editor (before ToolTip).</summary>
        [DefaultValue(null)]
        public SuperToolTip SuperTip { get; set; }

        /// <summary>Shared appearance the editor takes over.</summary>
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
        IStyleController _StyleController;

        /// <summary>Hint shown over the editor.</summary>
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
        MaskManager _MaskManager;
        bool _MaskManagerMade;

        /// <summary>An error shown by an icon beside the editor; empty removes it.</summary>
        [DefaultValue("")]
        public string ErrorText
        {
            get { return _ErrorText ?? string.Empty; }
            set
            {
                _ErrorText = value;
                if (_ErrorProvider == null)
                {
                    if (string.IsNullOrEmpty(value)) return;
                    _ErrorProvider = new ErrorProvider();
                    _ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
                }
                _ErrorProvider.SetError(this, value ?? string.Empty);
            }
        }
        string _ErrorText;
        ErrorProvider _ErrorProvider;

        /// <summary>Makes the repository item registered under EditorTypeName.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            RepositoryItem item = info != null ? info.CreateRepositoryItem() : null;
            return item ?? new RepositoryItemTextEdit();
        }

        /// <summary>
        /// Makes the manager that typed text goes through for the mask: a plain-text manager for a
        /// Custom mask, none for the other kinds (a RegEx mask is checked as the text changes).
        /// </summary>
        protected virtual MaskManager CreateMaskManager(MaskProperties mask)
        {
            return mask != null && mask.MaskType == MaskType.Custom ? new MaskManagerPlainText() : null;
        }

        MaskManager CurrentMaskManager
        {
            get
            {
                if (!_MaskManagerMade && Properties != null)
                {
                    _MaskManager = CreateMaskManager(Properties.Mask);
                    _MaskManagerMade = true;
                }
                return _MaskManager;
            }
        }

        /// <summary>Puts the text in place of the selection through the mask manager; false when there is none.</summary>
        bool InsertThroughMask(string insertion)
        {
            MaskManager manager = CurrentMaskManager;
            if (manager == null || base.ReadOnly) return false;
            manager.SetInitialState(Text, SelectionStart + SelectionLength, SelectionStart);
            if (manager.Insert(insertion))
            {
                Text = manager.GetCurrentEditText();
                int caret = manager.DisplayCursorPosition;
                int anchor = manager.DisplaySelectionAnchor;
                Select(Math.Min(caret, anchor), Math.Abs(caret - anchor));
            }
            return true;
        }

        /// <summary>The text shown for a value: the format's, then the CustomDisplayText handlers'.</summary>
        string FormatDisplayText(object value)
        {
            value = _Properties.RaiseFormatEditValue(this, value);
            string text = _Properties.RaiseCustomDisplayText(this, value, _Properties.GetDisplayText(_Properties.DisplayFormat, value));
            if (CustomDisplayText == null) return text;
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, text);
            CustomDisplayText(this, e);
            return e.DisplayText;
        }

        /// <summary>Takes the value that parsing typed text gave.</summary>
        protected virtual object ExtractParsedValue(ConvertEditValueEventArgs e)
        {
            return e.Value;
        }

        /// <summary>Called after the settings changed.</summary>
        protected virtual void FireChanged()
        {
        }

        /// <summary>Shows the display text of EditValue.</summary>
        public void RefreshEditValue()
        {
            UpdateDisplayText();
        }

        public void Reset()
        {
            EditValue = null;
        }

        void SetEditValueCore(object value)
        {
            value = _Properties.ConvertToEditValue(value);
            if (Equals(value, fEditValue))
            {
                if (!_ParsingText) UpdateDisplayText();
                return;
            }
            ChangingEventArgs changing = new ChangingEventArgs(fEditValue, value);
            OnEditValueChanging(changing);
            if (changing.Cancel)
            {
                UpdateDisplayText();
                return;
            }
            fOldEditValue = fEditValue;
            fEditValue = changing.NewValue;
            if (_ViewInfo != null) _ViewInfo.EditValue = fEditValue;
            if (!_ParsingText) UpdateDisplayText();
            OnEditValueChanged();
        }

        /// <summary>Raises EditValueChanging on the editor and its Properties; Cancel keeps the old value.</summary>
        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            if (EditValueChanging != null) EditValueChanging(this, e);
            if (!e.Cancel) _Properties.RaiseEditValueChanging(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            _Properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        void UpdateDisplayText()
        {
            string text = FormatDisplayText(EditValue) ?? string.Empty;
            if (Text == text) return;
            _TextLock++;
            try
            {
                Text = text;
            }
            finally
            {
                _TextLock--;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (_TextLock > 0 || _ParsingText) return;
            if (Properties != null && !Properties.Mask.IsMatch(Text)) return;
            _ParsingText = true;
            try
            {
                IsModified = true;
                EditValue = ExtractParsedValue(_Properties.DoParseEditValue(Text));
            }
            finally
            {
                _ParsingText = false;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            _Properties.RaiseKeyDown(this, e);
            if (e.Handled) e.SuppressKeyPress = true;
            else if (e.Control && e.KeyCode == Keys.V && Clipboard.ContainsText() && InsertThroughMask(Clipboard.GetText()))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && InsertThroughMask(e.KeyChar.ToString())) e.Handled = true;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            _Properties.RaiseDoubleClick(this, e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            string tip = SuperTip != null ? SuperTip.ToString() : null;
            if (string.IsNullOrEmpty(tip)) return;
            if (_ToolTipWindow == null) _ToolTipWindow = new System.Windows.Forms.ToolTip();
            _ToolTipWindow.SetToolTip(this, tip);
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            UpdateDisplayText();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateDisplayText();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (_ViewInfo != null) _ViewInfo.Bounds = ClientRectangle;
        }

        void OnRepositoryItemChanged(object sender, EventArgs e)
        {
            _MaskManagerMade = false;
            ApplyProperties();
            UpdateDisplayText();
            FireChanged();
        }

        /// <summary>Brings the text box in line with the settings.</summary>
        protected virtual void ApplyProperties()
        {
            RepositoryItemTextEdit p = Properties;
            base.ReadOnly = _Properties.ReadOnly;
            AppearanceObject appearance = _Properties.Appearance;
            bool back = appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty;
            bool fore = appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty;
            // A colour the appearance no longer gives is taken back; one set on the text box itself stays.
            if (back) BackColor = appearance.BackColor; else if (_AppearanceBackColor) ResetBackColor();
            if (fore) ForeColor = appearance.ForeColor; else if (_AppearanceForeColor) ResetForeColor();
            _AppearanceBackColor = back;
            _AppearanceForeColor = fore;
            if (p == null) return;
            CharacterCasing = p.CharacterCasing;
            MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            UseSystemPasswordChar = p.UseSystemPasswordChar;
            PasswordChar = p.PasswordChar;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _Properties.PropertiesChanged -= OnRepositoryItemChanged;
            base.Dispose(disposing);
        }
    }
}
