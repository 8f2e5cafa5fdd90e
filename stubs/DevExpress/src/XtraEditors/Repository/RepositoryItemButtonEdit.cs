// Stand-in for the DevExpress WinForms suite: RepositoryItemButtonEdit, the settings of a text editor with buttons.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection _Buttons = new EditorButtonCollection();
        TextEditStyles _TextEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            CreateDefaultButton();
            _Buttons.CollectionChanged += delegate { OnPropertiesChanged(); };
        }

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EditorButtonCollection Buttons
        {
            get { return _Buttons; }
        }

        /// <summary>The frame of the buttons: Flat, HotFlat and UltraFlat draw them flat.</summary>
        [DefaultValue(BorderStyles.Default)]
        public BorderStyles ButtonsStyle
        {
            get { return _ButtonsStyle; }
            set { _ButtonsStyle = value; OnPropertiesChanged(); }
        }
        BorderStyles _ButtonsStyle = BorderStyles.Default;

        [DefaultValue(TextEditStyles.Standard)]
        public TextEditStyles TextEditStyle
        {
            get { return _TextEditStyle; }
            set { _TextEditStyle = value; OnPropertiesChanged(); }
        }

        /// <summary>Raised when a button is clicked (pressed and released over it).</summary>
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>Raised when a button is pressed.</summary>
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Adds the button a new editor of this kind starts with.</summary>
        public virtual void CreateDefaultButton()
        {
            Buttons.Add(new EditorButton());
        }

        /// <summary>Designer code fills Buttons while initialising: that list replaces the default button.</summary>
        public override void BeginInit()
        {
            base.BeginInit();
            _Buttons.ReplaceOnNextAdd = true;
        }

        public override void EndInit()
        {
            _Buttons.ReplaceOnNextAdd = false;
            base.EndInit();
        }

        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemButtonEdit source = item as RepositoryItemButtonEdit;
                if (source == null) return;
                _Buttons.Assign(source.Buttons);
                _TextEditStyle = source.TextEditStyle;
            }
            finally
            {
                EndUpdate();
            }
        }

        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonPressed != null) ButtonPressed(sender, e);
        }

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (ButtonClick != null) ButtonClick(sender, e);
        }
    }
}
