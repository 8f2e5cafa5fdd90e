/*
 * Edits a relation value in one DevExpress combo box and colours it as an error while any message
 * is pending. Messages live in a locked dictionary keyed by id. AddMessage and RemoveMessage
 * change that dictionary, and SetTooltipMessages joins the texts into the tooltip and switches
 * both the edit and its buttons between the saved original appearance and the error appearance.
 * The constructor adds an "indexer" message before InitAppearances runs, so the control starts in
 * the error state. The error colour properties write into cloned AppearanceObjects that
 * InitAppearances creates, so it must run before any of them is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using EasyWeb.Client.Components.CustomFields;
using Tortadex.Application;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;
using Zenrilin.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

// ReSharper disable once CheckNamespace
namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditEwSysObjectRelation : FieldEditBaseStringBindableValue
    {
        #region Private members

        /// <summary>
        /// Keys into _Messages; adding under a key that is already present overwrites that message
        /// instead of adding a second tooltip line.
        /// </summary>
        const String cMessageIdValue = "value";
        const String cMessageIdIndexer = "indexer";
        /// <summary>
        /// The original objects are clones taken before any error colouring so the normal look can
        /// be restored; the error objects also start as clones, and only their BorderColor and
        /// BackColor are changed later.
        /// </summary>
        AppearanceObject _AppearanceButtonOriginal;
        AppearanceObject _AppearanceButtonError;
        AppearanceObject _AppearanceOriginal;
        AppearanceObject _AppearanceFocusedOriginal;
        AppearanceObject _AppearanceError;
        AppearanceObject _AppearanceFocusedError;
        private String _Lang;
        private String _IndexerIdentifier;
        private FieldConfigEditorButton _EditorButtons;
        Boolean _Nullable;

        #region Appearances

        /// <summary>
        /// Pending messages by id; a non-empty dictionary means the error appearance is used. Every
        /// access in this class is wrapped in lock (_Messages).
        /// </summary>
        readonly IDictionary<String, String> _Messages = new Dictionary<String, String>();
        /// <summary>
        /// Defaults that InitAppearances pushes through the colour properties; their values match
        /// those properties' DefaultValue attributes.
        /// </summary>
        readonly Color _ButtonErrorBorderColorDefault = Color.DarkSalmon;
        readonly Color _ButtonErrorBackColorDefault = Color.LightSalmon;
        Color _ButtonErrorBorderColor;
        Color _ButtonErrorBackColor;
        readonly Color _ErrorBorderColorDefault = Color.LightSalmon;
        readonly Color _ErrorBackColorDefault = Color.FromArgb(255, 216, 201);
        Color _ErrorBorderColor;
        Color _ErrorBackColor;
        readonly Color _FocusedErrorBorderColorDefault = Color.LightSalmon;
        readonly Color _FocusedErrorBackColorDefault = Color.FromArgb(255, 216, 201);
        Color _FocusedErrorBorderColor;
        Color _FocusedErrorBackColor;

        #endregion

        #endregion
        #region Configurable Properties

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public String Lang
        {
            get
            {
                return _Lang;
            }
            set
            {
                _Lang = value;
                // LoadIndexerItems only refreshes the tooltip and appearance from the messages
                // already pending.
                LoadIndexerItems();
            }
        }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public String IndexerIdentifier
        {
            get
            {
                return _IndexerIdentifier;
            }
            set
            {
                _IndexerIdentifier = value;
                LoadIndexerItems();
            }
        }

        [DefaultValue(false)]
        public override Boolean ReadOnly
        {
            get
            {
                return edit_Combo.Properties.ReadOnly;
            }
            set
            {
                edit_Combo.Properties.ReadOnly = value;
                // All three buttons get one shared visibility, shown only when the editor is
                // editable and nullable. This overrides what EditorButtons set for buttons 0 and
                // 1, so whichever of ReadOnly and EditorButtons is set last decides them.
                EditorButton button = ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[0];
                Boolean visible;
                ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[1].Visible = visible = ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[2].Visible = (!edit_Combo.Properties.ReadOnly && Nullable);
                button.Visible = visible;
            }
        }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        [DefaultValue(false)]
        public Boolean EnableTextEditor
        {
            get
            {
                // True only for the Standard style; false restores DisableTextEditor, the
                // designer's setting, under which text cannot be typed into the box.
                return ((RepositoryItemButtonEdit)edit_Combo.Properties).TextEditStyle ==
                    TextEditStyles.Standard;
            }
            set
            {
                ((RepositoryItemButtonEdit)edit_Combo.Properties).TextEditStyle =
                    value ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
            }
        }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        [DefaultValue(FieldConfigEditorButton.Both)]
        public FieldConfigEditorButton EditorButtons
        {
            get
            {
                return _EditorButtons;
            }
            set
            {
                _EditorButtons = value;
                // ConfigureButtons maps the Popup flag to button 0 and the Form flag to button 1;
                // button 2 is left to Nullable and ReadOnly.
                ConfigureButtons();
            }
        }

        public override Boolean Nullable
        {
            get
            {
                return _Nullable;
            }
            set
            {
                // Besides AllowNullInput, only button 2 is touched here; buttons 0 and 1 keep
                // their visibility.
                _Nullable = value;
                ((RepositoryItemTextEdit)edit_Combo.Properties).AllowNullInput =
                    Nullable ? DefaultBoolean.True : DefaultBoolean.False;
                ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[2].Visible = Nullable && !ReadOnly;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Object EditValue
        {
            get
            {
                return edit_Combo.EditValue;
            }
            set
            {
                // Reads and writes the combo's value directly; change notification comes from
                // edit_Combo_EditValueChanged.
                edit_Combo.EditValue = value;
            }
        }

        [DefaultValue(typeof(Color), "DarkSalmon")]
        public Color ButtonErrorBorderColor
        {
            get
            {
                return _ButtonErrorBorderColor;
            }
            set
            {
                // Updates the error appearance and the backing field together, then
                // SetAppearanceButtons(null) recomputes the error state from the messages, so a
                // new colour shows at once if an error is pending. This needs
                // _AppearanceButtonError, which InitAppearances creates.
                _AppearanceButtonError.BorderColor = _ButtonErrorBorderColor = value;
                SetAppearanceButtons(null);
            }
        }

        [DefaultValue(typeof(Color), "LightSalmon")]
        public Color ButtonErrorBackColor
        {
            get
            {
                return _ButtonErrorBackColor;
            }
            set
            {
                _AppearanceButtonError.BackColor = _ButtonErrorBackColor = value;
                SetAppearanceButtons(null);
            }
        }

        [DefaultValue(typeof(Color), "LightSalmon")]
        public Color ErrorBorderColor
        {
            get
            {
                return _ErrorBorderColor;
            }
            set
            {
                // Works like the button colours but re-applies the edit appearance, both normal
                // and focused.
                _AppearanceError.BorderColor = _ErrorBorderColor = value;
                SetAppearanceEdit(null);
            }
        }

        [DefaultValue(typeof(Color), "255, 216, 201")]
        public Color ErrorBackColor
        {
            get
            {
                return _ErrorBackColor;
            }
            set
            {
                _AppearanceError.BackColor = _ErrorBackColor = value;
                SetAppearanceEdit(null);
            }
        }

        [DefaultValue(typeof(Color), "LightSalmon")]
        public Color FocusedErrorBorderColor
        {
            get
            {
                return _FocusedErrorBorderColor;
            }
            set
            {
                _AppearanceFocusedError.BorderColor = _FocusedErrorBorderColor = value;
                SetAppearanceEdit(null);
            }
        }

        [DefaultValue(typeof(Color), "255, 216, 201")]
        public Color FocusedErrorBackColor
        {
            get
            {
                return _FocusedErrorBackColor;
            }
            set
            {
                _AppearanceFocusedError.BackColor = _FocusedErrorBackColor = value;
                SetAppearanceEdit(null);
            }
        }

        #endregion

        /// <summary>
        /// Order matters. InitializeComponent creates edit_Combo and the three buttons that every
        /// later step indexes. The indexer message is added before InitAppearances, so the colour
        /// setters called there find a message and apply the error look. The event handlers are
        /// attached last.
        /// </summary>
        public FieldEditEwSysObjectRelation()
        {
            InitializeComponent();
            AddMessage(cMessageIdIndexer, Lang_Undefined);

            // ReadOnly is set while _Nullable is still false, so its setter hides all three
            // buttons; Nullable = true then shows button 2 only.
            ReadOnly = false;
            EnableTextEditor = false;
            Nullable = true;
            edit_Combo.StyleController = SharedResources.Instance.StyleControllerEdits;

            CaptionControlAutoCreate = true;
            InitAppearances();
            edit_Combo.EditValueChanged += edit_Combo_EditValueChanged;
            edit_Combo.Enter += (sender, args) => DoEditEnter();
            edit_Combo.Leave += (sender, args) => DoEditLeave();
        }

        /// <summary>
        /// Removes the value message only when the new value is a non-null empty string; a null or
        /// DBNull value leaves the messages as they are. The tooltip and appearance are refreshed
        /// before the base change notification is raised.
        /// </summary>
        private void edit_Combo_EditValueChanged(object sender, EventArgs e)
        {
            object value = edit_Combo.EditValue;
            if (!DataUtils.IsNull(value) && value is string && String.IsNullOrEmpty(value as string))
            {
                RemoveMessage(cMessageIdValue);
            }
            SetTooltipMessages();

            DoEditValueChanged();
        }
        private void ConfigureButtons()
        {
            ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[0].Visible =
                _EditorButtons.Has(FieldConfigEditorButton.Popup);
            ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[1].Visible =
                _EditorButtons.Has(FieldConfigEditorButton.Form);
        }

        private void InitAppearances()
        {
            // Both pairs are cloned from the same starting appearance. The originals are never
            // written afterwards, so SetAppearanceEdit(false) and SetAppearanceButtons(false) copy
            // the starting colours back.
            _AppearanceButtonOriginal = (AppearanceObject)((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[0].Appearance.Clone();
            _AppearanceOriginal = (AppearanceObject)(edit_Combo.Properties.Appearance.Clone());
            _AppearanceFocusedOriginal = (AppearanceObject)(edit_Combo.Properties.AppearanceFocused.Clone());
            _AppearanceButtonError = (AppearanceObject)((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons[0].Appearance.Clone();
            _AppearanceError = (AppearanceObject)(edit_Combo.Properties.Appearance.Clone());
            _AppearanceFocusedError = (AppearanceObject)(edit_Combo.Properties.AppearanceFocused.Clone());

            // Going through the properties both stores the colours and applies them; because the
            // indexer message is already present, each call leaves the error colours showing.
            ButtonErrorBorderColor = _ButtonErrorBorderColorDefault;
            ButtonErrorBackColor = _ButtonErrorBackColorDefault;
            ErrorBorderColor = _ErrorBorderColorDefault;
            ErrorBackColor = _ErrorBackColorDefault;
            FocusedErrorBorderColor = _FocusedErrorBorderColorDefault;
            FocusedErrorBackColor = _FocusedErrorBackColorDefault;
        }

        protected override void UpdateSizes()
        {
            // The shared helper sizes the caption and lets the combo fill the rest of the control.
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_Combo);
        }

        private void LoadIndexerItems()
        {
            SetTooltipMessages();
        }

        #region Messages Handling

        private void AddMessage(String messageId, String mess)
        {
            lock (_Messages)
            {
                // Indexer assignment replaces an existing message with the same id rather than
                // throwing as Dictionary.Add would.
                _Messages[messageId] = mess;
            }
        }

        private void RemoveMessage(String messageId)
        {
            lock (_Messages)
            {
                // Removing an id that is not present does nothing.
                _Messages.Remove(messageId);
            }
        }

        private void SetTooltipMessages()
        {
            lock (_Messages)
            {
                // Example: with both an indexer and a value message pending, the tooltip has two
                // lines and the error colours are set; once the dictionary is empty, the tooltip
                // is cleared and the original colours return.
                if (_Messages.Any())
                {
                    SetAppearance(true);
                    edit_Combo.ToolTip = String.Join(Environment.NewLine, _Messages.Values.ToArray());
                }
                else
                {
                    SetAppearance(false);
                    edit_Combo.ToolTip = "";
                }
            }
        }

        #endregion

        #region Button Click

        private void edit_Combo_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only a button of kind Delete clears the value, storing DBNull.Value rather than
            // null; other buttons do nothing here. The assignment goes through EditValue, so a
            // real change reaches edit_Combo_EditValueChanged.
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                EditValue = DBNull.Value;
            }
        }

        #endregion

        #region Appearance

        private void SetAppearance(Boolean error)
        {
            SetAppearanceEdit(error);
            SetAppearanceButtons(error);
        }

        private void SetAppearanceEdit(Boolean? error = null)
        {
            // A null argument means the state is derived from whether any message is pending; the
            // colour property setters pass null.
            if (error == null)
            {
                lock (_Messages)
                {
                    error = _Messages.Any();
                }
            }
            // The normal and focused appearances are swapped separately so the error colours also
            // show while the combo has focus.
            AppearanceObject aS = error.Value ? _AppearanceError : _AppearanceOriginal;
            AppearanceObject aD = edit_Combo.Properties.Appearance;
            SetAppearanceProperties(aS, aD);
            aS = error.Value ? _AppearanceFocusedError : _AppearanceFocusedOriginal;
            aD = edit_Combo.Properties.AppearanceFocused;
            SetAppearanceProperties(aS, aD);
        }

        private void SetAppearanceButtons(Boolean? error = null)
        {
            if (error == null)
            {
                lock (_Messages)
                {
                    error = _Messages.Any();
                }
            }
            AppearanceObject aS = error.Value ? _AppearanceButtonError : _AppearanceButtonOriginal;
            // Every button gets the same colours, hidden buttons included.
            foreach (EditorButton button in ((RepositoryItemButtonEdit)edit_Combo.Properties).Buttons)
            {
                AppearanceObject aD = button.Appearance;
                SetAppearanceProperties(aS, aD);
            }
        }

        private void SetAppearanceProperties(AppearanceObject aS, AppearanceObject aD)
        {
            // Only the border and back colours are copied; fonts and the other appearance settings
            // stay as they are.
            aD.BorderColor = aS.BorderColor;
            aD.BackColor = aS.BackColor;
        }

        #endregion
    }
}
