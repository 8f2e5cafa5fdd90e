// Stand-in for the DevExpress WinForms suite: RepositoryItemTextEdit, the settings of a text editor.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly MaskProperties _Mask;
        CharacterCasing _CharacterCasing;
        int _MaxLength;
        string _NullValuePrompt = string.Empty;
        bool _NullValuePromptShowForEmptyValue;
        char _PasswordChar;
        bool _UseSystemPasswordChar;

        public RepositoryItemTextEdit()
        {
            _Mask = CreateMaskProperties();
            _Mask.Changed += delegate { OnPropertiesChanged(); };
        }

        public override string EditorTypeName
        {
            get { return "TextEdit"; }
        }

        public MaskProperties Mask
        {
            get { return _Mask; }
        }

        [DefaultValue(CharacterCasing.Normal)]
        public CharacterCasing CharacterCasing
        {
            get { return _CharacterCasing; }
            set { _CharacterCasing = value; OnPropertiesChanged(); }
        }

        /// <summary>Greatest number of characters that can be typed, 0 for no limit.</summary>
        [DefaultValue(0)]
        public int MaxLength
        {
            get { return _MaxLength; }
            set { _MaxLength = value; OnPropertiesChanged(); }
        }

        /// <summary>Grey hint for an empty editor (kept; the text box shows no hint).</summary>
        [DefaultValue("")]
        public string NullValuePrompt
        {
            get { return _NullValuePrompt; }
            set { _NullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); }
        }

        [DefaultValue(false)]
        public bool NullValuePromptShowForEmptyValue
        {
            get { return _NullValuePromptShowForEmptyValue; }
            set { _NullValuePromptShowForEmptyValue = value; OnPropertiesChanged(); }
        }

        [DefaultValue('\0')]
        public char PasswordChar
        {
            get { return _PasswordChar; }
            set { _PasswordChar = value; OnPropertiesChanged(); }
        }

        [DefaultValue(false)]
        public bool UseSystemPasswordChar
        {
            get { return _UseSystemPasswordChar; }
            set { _UseSystemPasswordChar = value; OnPropertiesChanged(); }
        }

        protected virtual MaskProperties CreateMaskProperties()
        {
            return new MaskProperties();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemTextEdit source = item as RepositoryItemTextEdit;
                if (source == null) return;
                _Mask.Assign(source.Mask);
                _CharacterCasing = source.CharacterCasing;
                _MaxLength = source.MaxLength;
                _NullValuePrompt = source.NullValuePrompt;
                _NullValuePromptShowForEmptyValue = source.NullValuePromptShowForEmptyValue;
                _PasswordChar = source.PasswordChar;
                _UseSystemPasswordChar = source.UseSystemPasswordChar;
            }
            finally
            {
                EndUpdate();
            }
        }
    }
}
