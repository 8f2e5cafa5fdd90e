/*
 * Edits a boolean field that holds either one value or one value per language. In multi-language
 * mode a checked combo lists languages from the shared language table, and a checked item means
 * True for that language. The per-language values are stored in an XmlPropertiesLangContextData
 * and are moved between it and the combo by SaveEditValue and LoadEditValue. That happens whenever
 * the language context changes or texts are loaded or saved. In single-language mode a plain
 * CheckEdit drives EditValue directly. An optional ILangContextController supplies the current
 * language, and the combo switches to the error appearances while that language is unchecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Sys;
using Zenrilin.Utils;


namespace  EasyWeb.Client.Components.FieldEditors
{
    public sealed class FieldEditBooleanLangContext :
        FieldEditBase, ILangContextControl, ISupportInitialize
    {
        #region Nested classes

        /// <summary>
        /// Holds the normal and focused appearances that the combo takes while the current language
        /// is not checked; the designer serializes both objects as content.
        /// </summary>
        [TypeConverter( typeof( ErrorAppearancesConverter ) )]
        public class ErrorAppearances
        {
            [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
            public AppearanceObject Appearance
            {
                get { return _Appearance; }
            }

            [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
            public AppearanceObject AppearanceFocused
            {
                get { return _AppearanceFocused; }
            }

            private readonly AppearanceObject _Appearance = new AppearanceObject();
            private readonly AppearanceObject _AppearanceFocused = new AppearanceObject();
        }

        /// <summary>
        /// Returns an empty string when the property grid asks for this object as text, so it shows
        /// no summary but stays expandable.
        /// </summary>
        internal class ErrorAppearancesConverter : ExpandableObjectConverter
        {
            public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture,
                object value, Type destType )
            {
                if ( destType == typeof( string ) && value is ErrorAppearances )
                    return "";
                return base.ConvertTo( context, culture, value, destType );
            }
        }

        #endregion

        #region Properties

        private string _LangContext = "";

        /// <summary>
        /// Setting it passes the value through EwUtils.LangOrAnyCorrection, so the field always
        /// holds the corrected form of the code.
        /// </summary>
        private string LangContext
        {
            get { return _LangContext; }
            set { _LangContext = EwUtils.LangOrAnyCorrection( value.SafeToString() ); }
        }

        /// <summary>
        /// Starts as true, so a new control is in multi-language mode until the property is set.
        /// </summary>
        private bool _MultiLanguage = true;

        [Category( "Icarus Edit" )]
        [DefaultValue( true )]
        [Browsable( true )]
        public bool MultiLanguage 
        {
            get { return _MultiLanguage; }
            // The chained assignment shows exactly one editor: the combo when true, the CheckEdit
            // when false. The caption is then blanked or restored, language handling is switched,
            // and the layout is redone for whichever editor is now visible.
            set
            {
                _MultiLanguage = value;
                edit_Check.Visible = !( edit_CheckedCombo.Visible = _MultiLanguage );

                CaptionControlAutoCreate = value;
                SetCaption();
                UpdateLangSettings();

                UpdateSizes();
            }
        }

        /// <summary>
        /// In multi-language mode the flag guards against subscribing twice, and the context
        /// follows the controller. Otherwise the handler is removed and the context falls back to
        /// the "any" identifier, as it also does when no controller is set.
        /// </summary>
        private void UpdateLangSettings()
        {
            if ( LangController != null ) {
                if ( _MultiLanguage ) {
                    if ( !_LanguageCtxChangedHandlerAttached ) {
                        LangController.LanguageCtxChanged += LangController_LanguageCtxChanged;
                        _LanguageCtxChangedHandlerAttached = true;
                    }
                    SetLangContext( LangController.Lang );
                }
                else {
                    LangController.LanguageCtxChanged -= LangController_LanguageCtxChanged;
                    _LanguageCtxChangedHandlerAttached = false;
                    SetLangContext( EwUtils.LangAnyIdentifier );
                }
            }
            else
                SetLangContext( EwUtils.LangAnyIdentifier );
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            // Mirrors the value into the CheckEdit so single-language mode shows the value
            // assigned from outside.
            set
            {
                base.EditValue = value;
                edit_Check.EditValue = value;
            }
        }

        public override string Caption
        {
            get { return base.Caption; }
            // Keeps the text in _Caption and on the CheckEdit; the base caption gets it only in
            // multi-language mode (see SetCaption).
            set
            {
                _Caption = value;
                SetCaption();
                edit_Check.Text = value;
            }
        }

        private readonly ErrorAppearances _AppearanceError = new ErrorAppearances();

        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public ErrorAppearances AppearancesError
        {
            get { return _AppearanceError; }
        }

        [Category( "Icarus Edit" )]
        [DefaultValue( false )]
        public bool Indent
        {
            get { return _Indent; }
            set
            {
                _Indent = value;
                DoUpdateSizes();
            }
        }

        [Category( "Icarus Edit" )]
        [DefaultValue( 0 )]
        public int WidthFixed
        {
            get { return _WidthFixed; }
            set
            {
                _WidthFixed = value;
                DoUpdateSizes();
            }
        }

        /// <summary>
        /// In single-language mode the base caption is emptied, because the CheckEdit shows the
        /// caption text beside its own box.
        /// </summary>
        private void SetCaption()
        {
            base.Caption = _MultiLanguage ? _Caption : "";
        }

        public override bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                SetReadOnly();
            }
        }

        /// <summary>
        /// In multi-language mode read-only hides the second and third editor buttons; in
        /// single-language mode it disables the CheckEdit instead.
        /// </summary>
        private void SetReadOnly()
        {
            if ( _MultiLanguage ) {
                edit_CheckedCombo.Properties.Buttons[ 1 ].Visible = !_ReadOnly;
                edit_CheckedCombo.Properties.Buttons[ 2 ].Visible = !_ReadOnly;
            }
            else {
                edit_Check.Enabled = !ReadOnly;
            }
        }

        public override TypeCode EditTypeCode
        {
            get { return TypeCode.String; }
        }

        /// <summary>
        /// Accepts a bool as is and otherwise parses its text; null gives false, and TryParse
        /// leaves v false when the text is not "True" or "False".
        /// </summary>
        private bool GetEditValue()
        {
            var v = false;
            var value = EditValue;
            if ( value is bool ) {
                v = (bool)value;
            }
            else if ( !DataUtils.IsNull( value ) ) {
                bool.TryParse( value.ToString(), out v );
            }

            return v;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Copies of the combo's appearances taken right after InitializeComponent, used to restore
        /// the look after an error state.
        /// </summary>
        private AppearanceObject _AppearanceOriginal;
        private AppearanceObject _AppearanceFocusedOriginal;
        /// <summary>
        /// Per-language store of "True"/"False" strings plus the default ("any") value; the combo
        /// check states are written into it and read back from it.
        /// </summary>
        private readonly XmlPropertiesLangContextData _LangContextData;
        private bool _LanguageCtxChangedHandlerAttached;
        private string _Caption;
        private bool _Indent;
        private int _WidthFixed;
        private bool _ReadOnly;
        private ILangContextController _LangController;
        private bool _inSetAppearanceEdit;

        /// <summary>
        /// Indices of combo items that were checked when the popup opened; CloseUp restores them
        /// when the popup is cancelled.
        /// </summary>
        private readonly IList<int> _CheckedIndices = new List<int>();

        #endregion

        #region Constructors

        /// <summary>
        /// The context is set to "any" before InitializeComponent. Indent = false runs a layout
        /// pass, and the original appearances are snapshotted before any error styling can change
        /// them. At design time "cs" is the default language, otherwise the project default is
        /// used.
        /// </summary>
        public FieldEditBooleanLangContext()
        {
            LangController = null;
            LangContext = EwUtils.LangAnyIdentifier;

            InitializeComponent();

            edit_Check.Location = edit_CheckedCombo.Location;
            Indent = false;
            InitAppearances();

            if ( SystemSettings.DesignMode ) {
                _LangContextData = new XmlPropertiesLangContextData( "cs" );
                LangContext = "cs";
            }
            else {
                _LangContextData = new XmlPropertiesLangContextData( Project.Instance.LangDefault );
                LangContext = _LangContextData.LangDefault;
            }
        }

        #endregion

        private void InitAppearances()
        {
            _AppearanceOriginal = (AppearanceObject)edit_CheckedCombo.Properties.Appearance.Clone();            
            _AppearanceFocusedOriginal = (AppearanceObject)edit_CheckedCombo.Properties.AppearanceFocused.Clone();            
        }

        /// <summary>
        /// Copies only colors, gradient, image and font from aS to aD; aD's other settings stay as
        /// they were.
        /// </summary>
        private void SetAppearanceProperties( AppearanceObject aS, AppearanceObject aD )
        {
            aD.ForeColor = aS.ForeColor;
            aD.BorderColor = aS.BorderColor;
            aD.BackColor = aS.BackColor;
            aD.BackColor2 = aS.BackColor2;
            aD.GradientMode = aS.GradientMode;
            aD.Image = aS.Image;
            aD.Font = aS.Font;
        }

        /// <summary>
        /// Lays out the caption and the visible editor. With WidthFixed 300 and a 100-pixel
        /// caption, the combo gets width 200. With Indent in single-language mode, a 300-wide
        /// client with an 80-pixel caption and padding 2/2 gives the CheckEdit width 216 at left
        /// 82, and the control's height is set to the CheckEdit's height.
        /// </summary>
        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize( this,
                _MultiLanguage ? edit_CheckedCombo as Control : edit_Check );
            if ( _MultiLanguage ) {
                if ( WidthFixed > 0 )
                    edit_CheckedCombo.Width = WidthFixed - GetCaptionWidthActual();
            }
            else {
                if ( Indent ) {
                    var captionWidth = GetCaptionWidthActual();
                    var indent = Indent ? captionWidth : 0;
                    var r = ClientRectangle;
                    edit_Check.Width = r.Width - indent - Padding.Left - Padding.Right;
                    edit_Check.Left = r.Left + Padding.Left + indent;
                    edit_Check.Top = 0;
                    Height = edit_Check.Height;
                }

            }
        }

        protected override void SetToolTipText()
        {
            edit_CheckedCombo.ToolTip = ToolTipText;
            edit_Check.ToolTip = ToolTipText;
        }


        [Category( "EasyWeb" )]
        [DefaultValue( (string)null )]
        [Browsable( true )]
        public ILangContextController LangController
        {
            get { return _LangController; }
            set { _LangController = value; }
        }

        /// <summary>
        /// Raised by the controller only while subscribed in multi-language mode.
        /// </summary>
        void LangController_LanguageCtxChanged( string aLang )
        {
            SetLangContext( aLang );
        }

        /// <summary>
        /// Order matters: the check states are saved under the old context before the context
        /// changes, then reloaded, so switching languages never loses edits.
        /// </summary>
        public void SetLangContext( string aLangContext )
        {
            SaveEditValue();
            LangContext = aLangContext;
            LoadEditValue();
        }

        /// <summary>
        /// Each item's check state comes from bool.Parse of the stored value for that item's
        /// language code, so the store must hold "True"/"False" strings, as written by
        /// SaveEditValue. SetReadOnly runs again afterwards.
        /// </summary>
        private void LoadEditValue()
        {
            var defaultValue = _LangContextData.GetValueForLanguage( EwUtils.LangAnyIdentifier );
            edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>().ToList()
                .ForEach( it => it.CheckState = bool.Parse(
                    _LangContextData.GetValueForLanguage( it.Value.ToString() ) ) ? CheckState.Checked : CheckState.Unchecked );
            SetReadOnly();
        }

        /// <summary>
        /// Skipped when read-only. The default value becomes True if at least one language is
        /// checked: with cs checked and en unchecked it stores cs=True, en=False and default True.
        /// </summary>
        private void SaveEditValue()
        {
            if ( !ReadOnly ) {
                var anyChecked = false;
                edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>().ForEach( it =>
                {
                    var isChecked = it.CheckState == CheckState.Checked;
                    anyChecked |= isChecked;
                    _LangContextData.SetValueForLanguage( it.Value.ToString(), Convert.ToString( isChecked ) );
                } );

                // save also to Any
                _LangContextData.SetDefaultValue( Convert.ToString( anyChecked ) );
            }
        }

        /// <summary>
        /// Does nothing in single-language mode; otherwise the current checks are flushed into the
        /// store before it writes its texts.
        /// </summary>
        public void SaveTexts( LangTextDataItem langTextDataItem )
        {
            if ( MultiLanguage ) {
                SaveEditValue();
                _LangContextData.SaveTexts( langTextDataItem );
            }
        }

        /// <summary>
        /// When the item has exactly one version and its language corrects to an empty code, that
        /// single text is copied to every language listed in the combo. A value saved without
        /// languages therefore applies to all of them before the store and checks are loaded.
        /// </summary>
        public void LoadTexts( LangTextDataItem langTextDataItem )
        {
            if ( MultiLanguage ) {
                var defCode = EwUtils.LangAnyIdentifier;

                if ( langTextDataItem.Count() == 1 && 
                    EwUtils.LangCorrection( langTextDataItem.First().Lang ).Length == 0 ) { // jedna verze, jazyk DEFAULT
                    var dt = langTextDataItem.GetText( defCode, true );
                    edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>().ForEach(
                        it => langTextDataItem[it.Value.ToString()] = dt );
                }

                _LangContextData.LoadTexts( langTextDataItem );
                LoadEditValue();
            }
        }

        public void SaveTexts( LangTextData langTextData, string itemName )
        {
            if ( MultiLanguage ) {
                SaveEditValue();
                _LangContextData.SaveTexts( langTextData, itemName );
            }
        }

        /// <summary>
        /// A missing item leaves the current values untouched.
        /// </summary>
        public void LoadTexts( LangTextData langTextData, string itemName )
        {
            if ( MultiLanguage ) {
                var item = langTextData.GetItem( itemName );
                if ( item != null )
                    LoadTexts( item );
            }
        }

        #region ISupportInitialize+AutoInit

        private bool _AutoInit = true;

        [Category( "Icarus" )]
        [DefaultValue( true )]
        public bool AutoInit
        {
            get { return _AutoInit; }
            set { _AutoInit = value; }
        }

        /// <summary>
        /// The base class decides on automatic initialization from this, so AutoInit = false turns
        /// it off for this control.
        /// </summary>
        protected override bool IsAutoInitEnabled
        {
            get { return AutoInit; }
        }

        void ISupportInitialize.BeginInit() { BeginInit(); }

        void ISupportInitialize.EndInit() { EndInit(); }

        /// <summary>
        /// Needs LangController set; without it the combo gets no items and language settings are
        /// not applied. Items take the "Lang" column as value and "Name" as description, and every
        /// call adds them again with AddRange.
        /// </summary>
        protected override void EditInit()
        {
            if ( LangController != null ) {
                LangContext = LangController.Lang;
                var items = SharedDataSelectLanguage.Instance.Table.AsEnumerable().Select(
                    r => new CheckedListBoxItem( r.Field<string>( "Lang" ), r.Field<string>( "Name" ) ) ).ToList();
                edit_CheckedCombo.Properties.Items.AddRange( items );

                UpdateLangSettings();
            }
        }
        #endregion

        #region SelectAll

        /// <summary>
        /// Snapshots the check states for a possible cancel and applies read-only to the popup. It
        /// also hooks ItemCheck on the popup list so clicks there reach the combo items at once;
        /// CloseUp removes the hook.
        /// </summary>
        private void edit_CheckedCombo_Popup( object sender, EventArgs e )
        {
            _CheckedIndices.Clear();
            var node = edit_CheckedCombo.Properties.Items;
            for ( var i = 0; i < node.Count; i++ )
                if ( node[ i ].CheckState == CheckState.Checked )
                    _CheckedIndices.Add( i );
            var form = ( sender as IPopupControl ).PopupWindow as CheckedPopupContainerForm;
            form.Enabled = !_ReadOnly;
            var node2 = form.Controls.OfType<PopupContainerControl>().Single().Controls[ 0 ] as CheckedListBoxControl;
            node2.Enabled = !_ReadOnly;
            node2.ItemCheck += OnItemCheck;
        }
        /// <summary>
        /// When the "select all" entry is shown, popup indices are one higher than combo indices:
        /// popup index 3 maps to combo item 2, and index 0 (select all) is ignored.
        /// </summary>
        private void OnItemCheck( object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e )
        {
            if ( e.Index > CustomItemsShift - 1 )
                edit_CheckedCombo.Properties.Items[ e.Index - CustomItemsShift ].CheckState =
                    ( sender as CheckedListBoxControl ).Items[ e.Index ].CheckState;
        }
        private int CustomItemsShift
        {
            get
            {
                return edit_CheckedCombo.Properties.SelectAllItemVisible ? 1 : 0;
            }
        }

        #endregion

        #region Edit commands

        /// <summary>
        /// Space checks everything if any item is unchecked, otherwise unchecks everything. That
        /// happens with Ctrl held or in the "any" context; otherwise only the item of the current
        /// language is toggled.
        /// </summary>
        private void edit_CheckedCombo_KeyDown( object sender, KeyEventArgs e )
        {
            if ( e.KeyCode == Keys.Space ) {
                var node = edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>();
                var select = node.Any( i => i.CheckState == CheckState.Unchecked );
                if ( e.Control || EwUtils.IsLangAny( LangContext ) ) {
                    node.ForEach( i => i.CheckState = select ? CheckState.Checked : CheckState.Unchecked );
                }
                else {
                    node.Single( i => LangContext.Equals( ( (string)i.Value ), StringComparison.OrdinalIgnoreCase ) ).
                        InvertCheckState();
                }
            }
        }

        /// <summary>
        /// Lets the Down arrow open the list when the popup is closed and no modifier is pressed.
        /// </summary>
        private void edit_CheckedCombo_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
        {
            if ( e.KeyCode == Keys.Down && e.Modifiers == Keys.None && !edit_CheckedCombo.IsPopupOpen )
                edit_CheckedCombo.ShowPopup();
        }

        /// <summary>
        /// Cancel puts back the states snapshotted in Popup; the ItemCheck handler is detached in
        /// every close mode.
        /// </summary>
        private void edit_CheckedCombo_CloseUp( object sender, CloseUpEventArgs e )
        {
            if ( e.CloseMode == PopupCloseMode.Cancel && ( _CheckedIndices != null ) ) {
                var node = edit_CheckedCombo.Properties.Items;
                for ( var i = 0; i < node.Count; i++ )
                    node[ i ].CheckState = _CheckedIndices.Contains( i ) ? CheckState.Checked : CheckState.Unchecked;
            }
            var node2 = ( sender as IPopupControl ).PopupWindow.Controls.OfType<PopupContainerControl>().First().Controls[ 0 ] as
                            CheckedListBoxControl;
            node2.ItemCheck -= OnItemCheck;
        }

        /// <summary>
        /// Returns at once while SetAppearanceEdit runs, because changing appearances can re-enter
        /// this handler. With all items checked in the "any" context the context text itself is
        /// shown. Otherwise the checked codes are joined: separator ',' with cs and en checked
        /// gives "cs, en". When not all are checked and a language is current, that language
        /// missing from the checked items turns on the error look.
        /// </summary>
        private void edit_CheckedCombo_CustomDisplayText( object sender, CustomDisplayTextEventArgs e )
        {
            if ( _inSetAppearanceEdit ) return;

            var node = edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>().ToList();

            if ( !node.Any() )
                return;

            var langContext = LangContext;
            var tx = node.All( i => i.CheckState == CheckState.Checked );
            if ( tx && EwUtils.IsLangAny( langContext ) ) {
                e.DisplayText = langContext;
                edit_CheckedCombo.BackColor = edit_CheckedCombo.Properties.Appearance.BackColor;
            }
            else {
                var separator = edit_CheckedCombo.Properties.SeparatorChar + " ";
                var items = node.Where( it => it.CheckState == CheckState.Checked ).ToList();
                e.DisplayText = string.Join( separator, items.Select( it => it.Value.ToString() ).ToArray() );
                if ( !tx && !EwUtils.IsLangAny( langContext ) ) {
                    SetAppearanceEdit( !items.Exists( i => 
                        langContext.Equals( ( (string)i.Value ), StringComparison.OrdinalIgnoreCase ) ) );
                }
            }
        }
        /// <summary>
        /// True only when a specific language is current, items exist, and that language's item is
        /// unchecked.
        /// </summary>
        private bool IsError
        {
            get
            {
                var langContext = LangContext;
                if ( EwUtils.IsLangAny( langContext ) )
                    return false;
                var items = edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>().ToList();
                if ( !items.Any() )
                    return false;
                return !items.Exists( i => i.CheckState == CheckState.Checked && langContext.Equals( ( (string)i.Value ),
                    StringComparison.OrdinalIgnoreCase ) );
            }
        }
        /// <summary>
        /// Applies the error appearances or the saved originals to both the normal and focused
        /// appearance of the combo; the flag is reset in finally even if copying throws.
        /// </summary>
        private void SetAppearanceEdit( bool error )
        {
            _inSetAppearanceEdit = true;
            try {
                var appearanceS = error ? _AppearanceError.Appearance : _AppearanceOriginal;
                var appearanceD = edit_CheckedCombo.Properties.Appearance;
                SetAppearanceProperties( appearanceS, appearanceD );

                appearanceS = error ? _AppearanceError.AppearanceFocused : _AppearanceFocusedOriginal;
                appearanceD = edit_CheckedCombo.Properties.AppearanceFocused;
                SetAppearanceProperties( appearanceS, appearanceD );
            }
            finally {
                _inSetAppearanceEdit = false;
            }
        }
        private void edit_CheckedCombo_EditValueChanged( object sender, EventArgs e )
        {
            SetAppearanceEdit( IsError );
        }

        /// <summary>
        /// Glyph-kind buttons check and Right-kind buttons uncheck; any other button, such as the
        /// drop-down, is left to the combo. In the "any" context all items change, otherwise only
        /// the current language's item.
        /// </summary>
        private void edit_CheckedCombo_ButtonClick( object sender, ButtonPressedEventArgs e )
        {
            var setChecked = true;
            switch ( e.Button.Kind ) {
                case ButtonPredefines.Glyph:
                    setChecked = true;
                    break;

                case ButtonPredefines.Right:
                    setChecked = false;
                    break;

                default:
                    return;
            }

            if ( edit_CheckedCombo.IsPopupOpen )
                edit_CheckedCombo.ClosePopup();

            var langContext = LangContext;

            if ( EwUtils.IsLangAny( langContext ) ) {
                ChangeCheckedStateForAll( setChecked );
            }
            else {
                edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>().
                    Single( i => langContext.Equals( ( (string)i.Value ), StringComparison.OrdinalIgnoreCase ) ).
                    CheckState = setChecked ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        private void ChangeCheckedStateForAll( bool setChecked )
        {
            foreach ( var node in edit_CheckedCombo.Properties.Items.Cast<CheckedListBoxItem>() ) {
                node.CheckState = setChecked ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Feeds the CheckEdit state back into EditValue for single-language mode.
        /// </summary>
        private void edit_Check_CheckedChanged( object sender, EventArgs e )
        {
            EditValue = edit_Check.Checked;
        }

        #endregion


        /// <summary>
        /// The controller subscription is removed before base disposal so the controller stops
        /// calling into this control.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
                components.Dispose();
            OnDispose( disposing );
            base.Dispose( disposing );
        }

        private void OnDispose( bool disposing )
        {
            if ( LangController != null )
                LangController.LanguageCtxChanged -= LangController_LanguageCtxChanged;
        }

        #region VS Form Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer-generated setup: builds the combo with three editor buttons, the second using
        /// the check_thin image. It applies the shared StyleControllerEdits appearance and wires
        /// the combo and CheckEdit event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager( typeof( FieldEditBooleanLangContext ) );
            var serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            edit_CheckedCombo = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            edit_Check = new DevExpress.XtraEditors.CheckEdit();
            moduleIndex = new ModuleIndex();
            ( (System.ComponentModel.ISupportInitialize)( edit_CheckedCombo.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( moduleIndex.SharedResources.StyleControllerEdits ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( edit_Check.Properties ) ).BeginInit();
            SuspendLayout();
            // 
            // edit_CheckedCombo
            // 
            resources.ApplyResources( this.edit_CheckedCombo, "edit_CheckedCombo" );
            this.edit_CheckedCombo.Name = "edit_CheckedCombo";
            this.edit_CheckedCombo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_CheckedCombo.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(
                    ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons" ) ) ) ),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons1" ) ) ),
                    ( resources.GetString( "edit_CheckedCombo.Properties.Buttons2" ) ),
                    ( (int)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons3" ) ) ),
                    ( (bool)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons4" ) ) ),
                    ( (bool)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons5" ) ) ),
                    ( (bool)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons6" ) ) ),
                    ( (DevExpress.XtraEditors.ImageLocation)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons7" ) ) ),
                    EasyWeb.Client.Properties.Resources.check_thin, new DevExpress.Utils.KeyShortcut( Keys.None ),
                    serializableAppearanceObject1, ( resources.GetString( "edit_CheckedCombo.Properties.Buttons8" ) ),
                    ( resources.GetObject( "edit_CheckedCombo.Properties.Buttons9" ) ),
                    ( (DevExpress.Utils.SuperToolTip)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons10" ) ) ),
                    ( (bool)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons11" ) ) ) ),
                new DevExpress.XtraEditors.Controls.EditorButton(
                    ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "edit_CheckedCombo.Properties.Buttons12" ) ) ) )
            } );
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.BackColor = ( (System.Drawing.Color)( resources.GetObject( "resource.BackColor" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.BorderColor = ( (System.Drawing.Color)( resources.GetObject( "resource.BorderColor" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.ForeColor = ( (System.Drawing.Color)( resources.GetObject( "resource.ForeColor" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseBackColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseBorderColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseForeColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.Options.UseTextOptions = true;
            moduleIndex.SharedResources.StyleControllerEdits.Appearance.TextOptions.HAlignment =
                DevExpress.Utils.HorzAlignment.Near;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.BackColor =
                ( (System.Drawing.Color)( resources.GetObject( "resource.BackColor1" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.ForeColor = ( (System.Drawing.Color)( resources.GetObject( "resource.ForeColor1" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.Options.UseBackColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.Options.UseForeColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.Options.UseTextOptions = true;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceDisabled.TextOptions.HAlignment =
                DevExpress.Utils.HorzAlignment.Near;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.BackColor = ( (System.Drawing.Color)( resources.GetObject( "resource.BackColor2" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.BorderColor = ( (System.Drawing.Color)( resources.GetObject( "resource.BorderColor1" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.Options.UseBackColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceFocused.Options.UseBorderColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceReadOnly.BackColor =
                ( (System.Drawing.Color)( resources.GetObject( "resource.BackColor3" ) ) );
            moduleIndex.SharedResources.StyleControllerEdits.AppearanceReadOnly.Options.UseBackColor = true;
            moduleIndex.SharedResources.StyleControllerEdits.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            moduleIndex.SharedResources.StyleControllerEdits.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            moduleIndex.SharedResources.StyleControllerEdits.LookAndFeel.UseDefaultLookAndFeel = false;
            moduleIndex.SharedResources.StyleControllerEdits.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            this.edit_CheckedCombo.StyleController = moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_CheckedCombo.Popup += new System.EventHandler( this.edit_CheckedCombo_Popup );
            this.edit_CheckedCombo.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler( this.edit_CheckedCombo_CloseUp );
            this.edit_CheckedCombo.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler( this.edit_CheckedCombo_ButtonClick );
            this.edit_CheckedCombo.EditValueChanged += new System.EventHandler( this.edit_CheckedCombo_EditValueChanged );
            this.edit_CheckedCombo.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler( this.edit_CheckedCombo_CustomDisplayText );
            this.edit_CheckedCombo.KeyDown += new System.Windows.Forms.KeyEventHandler( this.edit_CheckedCombo_KeyDown );
            this.edit_CheckedCombo.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.edit_CheckedCombo_PreviewKeyDown );
            // 
            // edit_Check
            // 
            resources.ApplyResources( this.edit_Check, "edit_Check" );
            this.edit_Check.Name = "edit_Check";
            this.edit_Check.Properties.Caption = ( resources.GetString( "edit_Check.Properties.Caption" ) );
            this.edit_Check.CheckedChanged += new System.EventHandler( this.edit_Check_CheckedChanged );
            // 
            // FieldEditBooleanLangContext
            // 
            resources.ApplyResources( this, "$this" );
            Controls.Add( this.edit_Check );
            Controls.Add( this.edit_CheckedCombo );
            Name = "FieldEditBooleanLangContext";
            ( (System.ComponentModel.ISupportInitialize)( edit_CheckedCombo.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( moduleIndex.SharedResources.StyleControllerEdits ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize)( edit_Check.Properties ) ).EndInit();
            ResumeLayout( false );
        }

        /// <summary>
        /// Combo used in multi-language mode; its items are languages and their check states are
        /// the per-language values.
        /// </summary>
        private DevExpress.XtraEditors.CheckedComboBoxEdit edit_CheckedCombo;
        /// <summary>
        /// Plain check box used in single-language mode, placed at the combo's location.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit edit_Check;
        private ModuleIndex moduleIndex;
        #endregion
    }
}
