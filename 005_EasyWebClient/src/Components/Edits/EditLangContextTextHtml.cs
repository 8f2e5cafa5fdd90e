/*
 * A WinForms user control that edits one HTML text in several languages. Per-language values and
 * "defined" flags live in an XmlPropertiesLangContextData store, and the HTML editor shows only
 * the current language's value. SetLangContext switches languages by saving the editor into the
 * store, changing the current language and reloading. LoadEditValue picks what to show and
 * recomputes read-only state: an undefined language stays read-only until the toggle button, a
 * double-click or Space defines it. With MultiLanguage off, the store and buttons are bypassed and
 * a single "default" attribute is read and written, and a LangController attached through EndInit
 * or MultiLanguage pushes language changes in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Windows.Forms;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Interfaces;
using Zenrilin.Sys;
using Zenrilin.IO;

namespace EasyWeb.Client.Components.Edits
{
    public partial class EditLangContextTextHtml : RefsUserControl, IItemComplexDataMember, ILangContextControl, ISupportInitialize
    {
        /// <summary>
        /// Store of every language's text plus the default value. It is created once in the
        /// constructor and never replaced, so LangContextData always returns the same instance.
        /// </summary>
        private readonly XmlPropertiesLangContextData _LangContextData;
        private readonly List<string> _Langs = new List<string>();
        /// <summary>
        /// Current language. It may be the "any" identifier (EwUtils.IsLangAny), in which case the
        /// editor works on the store's default value instead of a per-language one.
        /// </summary>
        private string _LangContext;
        /// <summary>
        /// While this is empty, LoadFromXmlProperties and SaveToXmlProperties do nothing.
        /// </summary>
        private string _PropertyPath = String.Empty;
        private bool _ReadOnly;
        /// <summary>
        /// While above zero, ContentChanged from the editor does not raise MemberDataChanged. It is
        /// a counter rather than a flag so nested SetLangContext calls restore it correctly.
        /// </summary>
        int _TriggerChangeDisable;

        private bool _MultiLanguage = true;

        /// <summary>
        /// Reads and writes the editor directly; null is stored as an empty string. A value set
        /// here reaches the store only when SaveEditValue next runs.
        /// </summary>
        public new object EditValue { get { return htmlEditorDetail.Content; } set { htmlEditorDetail.Content = (value ?? "").ToString(); } }

        public EditLangContextTextHtml()
        {
            LangController = null;

            InitializeComponent();

            htmlEditorDetail.EditorKind = HtmlEditorKind.Complex;

            // In design mode a fixed "cs" language is used instead of reading the project default
            // and the shared language table.
            if (SystemSettings.DesignMode)
            {
                _LangContextData = new XmlPropertiesLangContextData("cs");
                _Langs.Add("cs");
                _LangContext = "cs";
            }
            else
            {
                _LangContextData = new XmlPropertiesLangContextData(Project.Instance.LangDefault);
                _LangContext = _LangContextData.LangDefault;
                // Collects the "Lang" column of each row of the shared language table.
                foreach (System.Data.DataRow row in SharedDataSelectLanguage.Instance.Table.Rows)
                    _Langs.Add(Convert.ToString(row["Lang"]));
            }


            // Re-raises the inner editor's ContentLoaded as this control's own ContentLoaded, with
            // this control as sender.
            htmlEditorDetail.ContentLoaded += HtmlEditorDetailOnContentLoaded;

        }

        private void HtmlEditorDetailOnContentLoaded(ITextContentEditor sender)
        {
            DoContentLoaded();
        }

        /// <summary>
        ///     Occurs when editor content is loaded and ready for input
        /// </summary>
        [Category("EasyWeb")]
        public event ContentLoadedHandler ContentLoaded;

        private void DoContentLoaded()
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot leave a null to invoke.
            ContentLoadedHandler handler = ContentLoaded;
            if (handler != null) handler(this);
        }

        [Category("Behavior")]
        [DefaultValue(HtmlEditorKind.Complex)]
        public HtmlEditorKind EditorKind
        {
            get { return htmlEditorDetail.EditorKind; }
            set { htmlEditorDetail.EditorKind = value; }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                _ReadOnly = value;
                SetReadOnly();
            }
        }

        /// <summary>
        /// Outcomes: control read-only means button disabled and editor read-only. Otherwise the
        /// "any" language gives an editable editor with the button disabled, and a real language
        /// enables the button and makes the editor editable only if that language is defined.
        /// </summary>
        private void SetReadOnly()
        {
            if (!_ReadOnly)
            {
                if (EwUtils.IsLangAny(LangContext))
                {
                    btn_EnabledChange.Enabled = false;
                    htmlEditorDetail.ReadOnly = false;
                }
                else
                {
                    btn_EnabledChange.Enabled = true;
                    if (_LangContextData.IsDefined(LangContext))
                        htmlEditorDetail.ReadOnly = false;
                    else
                        htmlEditorDetail.ReadOnly = true;
                }
            }
            else
            {
                btn_EnabledChange.Enabled = !_ReadOnly;
                htmlEditorDetail.ReadOnly = _ReadOnly;
            }
        }

        public string LangContext { get { return _LangContext; } }
        public XmlPropertiesLangContextData LangContextData { get { return _LangContextData; } }

        /// <summary>
        /// Saving first lets the dialog see unsaved edits; reloading afterwards shows what the
        /// dialog changed in the shared store and restores the read-only state.
        /// </summary>
        private void btn_EditInLangContext_Click(object sender, EventArgs e)
        {

            SaveEditValue();

            FormCtxLanguagesHtmlText.Execute(_LangContextData, _LangContext, EditorKind, ReadOnly);

            LoadEditValue();
            htmlEditorDetail.Focus();
        }

        [DefaultValue(""), Category("EasyWeb Data")]
        public string PropertyPath
        {
            get { return _PropertyPath; }
            set { _PropertyPath = value; }
        }

        /// <summary>
        /// Both complex-data methods delegate to the XML property methods on
        /// complexData.Properties, so PropertyPath and MultiLanguage rules apply.
        /// </summary>
        public void SaveToComplexData(ItemComplexData complexData)
        {
            SaveToXmlProperties(complexData.Properties);
        }

        public void LoadFromComplexData(ItemComplexData complexData)
        {
            LoadFromXmlProperties(complexData.Properties);
        }

        public bool ComplexDataRecurseControls { get { return false; } }

        /// <summary>
        ///     Occurs when data in control is changed
        /// </summary>
        [Category("EasyWeb")]
        public event MemberDataChangedHandler MemberDataChanged;

        protected void DoMemberDataChanged()
        {
            if (MemberDataChanged != null)
            {
                MemberDataChanged(this);
            }
        }

        /// <summary>
        /// The order matters: edits are saved under the old language before _LangContext changes,
        /// or they would be written to the new one. The counter keeps the content load from
        /// reporting a data change, and the finally block restores it even if saving or loading
        /// throws.
        /// </summary>
        public void SetLangContext(string aLangContext)
        {
            _TriggerChangeDisable++;
            try
            {
                SaveEditValue();
                _LangContext = aLangContext;
                LoadEditValue();
            }
            finally
            {
                _TriggerChangeDisable--;
            }
        }

        /// <summary>
        /// The "any" language shows the default value and leaves the button image unchanged. A
        /// defined language shows its own value with image 1; an undefined one shows the store's
        /// indexer value with image 0. SetReadOnly runs last because editability depends on the
        /// defined flag just read.
        /// </summary>
        private void LoadEditValue()
        {
            if (EwUtils.IsLangAny(LangContext))
            {
                htmlEditorDetail.Content = _LangContextData.DefaultValue;
            }
            else if (_LangContextData.IsDefined(LangContext))
            {
                btn_EnabledChange.ImageIndex = 1;
                htmlEditorDetail.Content = _LangContextData.GetValueForLanguage(LangContext);
            }
            else
            {
                btn_EnabledChange.ImageIndex = 0;
                htmlEditorDetail.Content = _LangContextData[LangContext];
            }

            SetReadOnly();

            htmlEditorDetail.Focus();
        }

        /// <summary>
        /// Writes only while the editor is editable, so text shown for an undefined language is
        /// never stored. Any write also marks the current language defined.
        /// </summary>
        private void SaveEditValue()
        {
            if (!htmlEditorDetail.ReadOnly)
            {
                _LangContextData.SetValueForLanguage(LangContext, htmlEditorDetail.Content);
                _LangContextData.SetDefined(LangContext, true);
            }
        }

        /// <summary>
        /// Turning a language off first saves its current text, so it is kept in the store though
        /// no longer shown. Turning it on lets LoadEditValue load that language's own value. Either
        /// way the change is reported. The button is disabled when the control is read-only or on
        /// the "any" language.
        /// </summary>
        private void btn_EnabledChange_Click(object sender, EventArgs e)
        {
            if (_LangContextData.IsDefined(LangContext))
            {
                SaveEditValue();
                _LangContextData.SetDefined(LangContext, false);
            }
            else
                _LangContextData.SetDefined(LangContext, true);
            LoadEditValue();
            DoMemberDataChanged();
        }

        /// <summary>
        /// Double-click or Space on an undefined language turns it into a defined one, seeding it
        /// with the value it was showing; a read-only control is left as it is. Returns whether it
        /// defined the language.
        /// </summary>
        private bool EnableIfDisabled()
        {
            if (!EwUtils.IsLangAny(LangContext) && !_ReadOnly)
            {
                if (!_LangContextData.IsDefined(LangContext))
                {
                    _LangContextData.SetDefined(LangContext, true);
                    LoadEditValue();
                    DoMemberDataChanged();
                    return true;
                }
            }
            return false;
        }

        private void htmlEditorDetail_DoubleClick(object sender, EventArgs e)
        {
            EnableIfDisabled();
        }

        private void htmlEditorDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // Space that turns on an undefined language is swallowed, so it is not inserted as text.
                if (EnableIfDisabled())
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Edits typed by the user are reported; content replaced during SetLangContext is not.
        /// </summary>
        private void htmlEditorDetail_ContentChanged(ITextContentEditor aSender)
        {
            if (_TriggerChangeDisable == 0)
            {
                DoMemberDataChanged();
            }
        }

        /// <summary>
        /// Keeps both buttons at a fixed 20 by 20 pixels whatever the control's size.
        /// </summary>
        private void EditLangContext_Resize(object sender, EventArgs e)
        {
            btn_EnabledChange.Size = new Size(20, 20);
            btn_EditInLangContext.Size = new Size(20, 20);
        }

        #region ITranslatableController Members

        #region String texts

        /// <summary>
        /// In single-language mode aLang is ignored and the editor text is returned. Otherwise
        /// pending edits are saved first, so the returned text includes them.
        /// </summary>
        public string GetTextForLanguage(string aLang)
        {
            if (!MultiLanguage)
                return Convert.ToString(htmlEditorDetail.Content);
            else
            {
                SaveEditValue();
                if (EwUtils.IsLangAny(aLang))
                    return _LangContextData.GetDefaultText();
                return _LangContextData.GetTextForLanguage(aLang);
            }
        }

        /// <summary>
        /// Ignored in single-language mode. Reloading afterwards refreshes the editor when aLang is
        /// the language currently shown.
        /// </summary>
        public void SetTextForLanguage(string aLang, string aText)
        {
            if (MultiLanguage)
            {
                if (EwUtils.IsLangAny(aLang))
                    _LangContextData.SetDefaultValue(aText);
                else
                    _LangContextData.SetValueForLanguage(aLang, aText);
                LoadEditValue();
            }
        }

        public void SetTextDefault(string aText)
        {
            if (MultiLanguage)
            {
                _LangContextData.SetDefaultValue(aText);
                LoadEditValue();
            }
        }

        /// <summary>
        /// Same pattern as GetTextForLanguage, but always returns the store's default text.
        /// </summary>
        public string GetTextDefault()
        {
            if (!MultiLanguage)
                return Convert.ToString(htmlEditorDetail.Content);
            else
            {
                SaveEditValue();
                return _LangContextData.GetDefaultText();
            }
        }
        #endregion

        #region NamedParams

        /// <summary>
        /// Each SaveTexts overload saves pending editor edits before the store serializes, and each
        /// LoadTexts overload reloads the editor after the store is filled. All of them do nothing
        /// in single-language mode.
        /// </summary>
        public void SaveTexts(NamedParams aParams, string aPrefix)
        {
            if (MultiLanguage)
            {
                SaveEditValue();
                _LangContextData.SaveTexts(aParams, aPrefix);
            }
        }

        public void LoadTexts(NamedParams aParams, string aPrefix)
        {
            if (MultiLanguage)
            {
                _LangContextData.LoadTexts(aParams, aPrefix);
                LoadEditValue();
            }
        }

        #endregion

        #region LangTextDataItem

        public void SaveTexts(LangTextDataItem langTextDataItem)
        {
            if (MultiLanguage)
            {
                SaveEditValue();
                _LangContextData.SaveTexts(langTextDataItem);
            }
        }

        public void LoadTexts(LangTextDataItem langTextDataItem)
        {
            if (MultiLanguage)
            {
                _LangContextData.LoadTexts(langTextDataItem);
                LoadEditValue();
            }
        }

        #endregion

        #region LangTextData

        public void SaveTexts(LangTextData langTextData, string itemName)
        {
            if (MultiLanguage)
            {
                SaveEditValue();
                _LangContextData.SaveTexts(langTextData, itemName);
            }
        }

        public void LoadTexts(LangTextData langTextData, string itemName)
        {
            if (MultiLanguage)
            {
                _LangContextData.LoadTexts(langTextData, itemName);
                LoadEditValue();
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Shows or hides the language buttons and reattaches or detaches the controller at once,
        /// so it can be changed at run time.
        /// </summary>
        [Category("Icarus Edit")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool MultiLanguage
        {
            get { return _MultiLanguage; }
            set
            {
                _MultiLanguage = value;
                panelButtons.Visible = _MultiLanguage;
                UpdateLangSettings();
            }
        }

        /// <summary>
        /// The attached flag keeps repeated MultiLanguage or EndInit calls from subscribing the
        /// handler twice. Single-language mode, or having no controller, pins the control to the
        /// "any" language so the default value is edited.
        /// </summary>
        private void UpdateLangSettings()
        {
            ILangContextController controller = LangController;
            if (controller != null)
            {
                if (_MultiLanguage)
                {
                    if (!_LanguageCtxChangedHandlerAttached)
                    {
                        controller.LanguageCtxChanged += LangController_LanguageCtxChanged;
                        _LanguageCtxChangedHandlerAttached = true;
                    }
                    SetLangContext(controller.Lang);
                }
                else
                {
                    controller.LanguageCtxChanged -= LangController_LanguageCtxChanged;
                    _LanguageCtxChangedHandlerAttached = false;
                    SetLangContext(EwUtils.LangAnyIdentifier);
                }
            }
            else
            {
                SetLangContext(EwUtils.LangAnyIdentifier);
            }
        }


        #region ISupportInitialize

        /// <summary>
        /// Setting this alone wires nothing; UpdateLangSettings, run from EndInit or the
        /// MultiLanguage setter, subscribes to it.
        /// </summary>
        [Category("EasyWeb")]
        [DefaultValue(null)]
        [Browsable(true)]
        public ILangContextController LangController { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Without a controller nothing changes here, and the control keeps the default language
        /// chosen in the constructor.
        /// </summary>
        public void EndInit()
        {
            ILangContextController controller = LangController;
            if (controller != null)
            {
                UpdateLangSettings();
                panelButtons.Visible = _MultiLanguage;
            }
        }

        /// <summary>
        /// Tracks whether LangController_LanguageCtxChanged is subscribed, so UpdateLangSettings
        /// adds it at most once.
        /// </summary>
        private bool _LanguageCtxChangedHandlerAttached;
        #endregion

        private void LangController_LanguageCtxChanged(string aLang)
        {
            SetLangContext(aLang);
        }

        #region IXmlPropertiesMember Members

        /// <summary>
        /// In single-language mode only an attribute named "default" is used, matched after
        /// lower-casing and trimming its name. If several match, the last wins; a missing element
        /// leaves the editor unchanged.
        /// </summary>
        public void LoadFromXmlProperties(XmlProperties xmlProperties)
        {
            if (PropertyPath != String.Empty)
            {
                if (MultiLanguage)
                {
                    _LangContextData.LoadFromXmlProperties(xmlProperties, PropertyPath);
                    LoadEditValue();
                }
                else
                {
                    var element = xmlProperties.ElementSelect(PropertyPath);
                    if (element != null)
                    {
                        foreach (var atr in element.Attributes())
                        {
                            if (atr.Name.LocalName.ToLower().Trim() == "default")
                                htmlEditorDetail.Content = atr.Value;
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Multi-language mode saves pending edits before the store writes its languages under
        /// PropertyPath. Single-language mode clears the element and writes the editor text as a
        /// "default" attribute on the path passed through PathUtils.UrlForceEndSlash.
        /// </summary>
        public void SaveToXmlProperties(XmlProperties xmlProperties)
        {
            if (PropertyPath != String.Empty)
            {
                if (MultiLanguage)
                {
                    SaveEditValue();
                    _LangContextData.SaveToXmlProperties(xmlProperties, PropertyPath);
                }
                else
                {
                    xmlProperties.ElementClear(PropertyPath);
                    var key = PathUtils.UrlForceEndSlash(PropertyPath);
                    var value = (string)htmlEditorDetail.Content;
                    xmlProperties[key + "@" + "default"] = Convert.ToString(value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Called from Dispose before base.Dispose. Unsubscribing stops the controller from calling
        /// SetLangContext on a disposed control.
        /// </summary>
        private void OnDispose(bool disposing)
        {
            var lcc = LangController;
            if (lcc != null)
                lcc.LanguageCtxChanged -= LangController_LanguageCtxChanged;
        }
    }
}
