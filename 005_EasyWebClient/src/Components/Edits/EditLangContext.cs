/*
 * A user control that edits one text in several languages through a single visible editor, a
 * single-line text box or a memo. Each language's text, its defined flag and a default value live
 * in an XmlPropertiesLangContextData object. On a language switch the editor's text is first saved
 * under the old language, then the new language's text is loaded. A language that is not defined
 * is shown greyed and read-only until the user defines it with the toggle button, a double-click
 * or Space. The texts are moved to and from XML properties, named parameters and language text
 * data, or, when MultiLanguage is off, only a single default text is kept.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using EasyWeb.Interfaces;
using Zenrilin;
using Zenrilin.Sys;
using Zenrilin.Web;
using Zenrilin.IO;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.Edits
  {
  /// <summary>
  /// EditLangContext
  /// </summary>
  public class EditLangContext : RefsUserControl, IItemComplexDataMember, ILangContextControl, ISupportInitialize
    {
    private const string cGoogleTranslateUrl = "https://translate.google.cz/#";

    #region Private fields
    /// <summary>
    /// Holds every language's text and defined flag; the editor only shows the entry for
    /// _LangContext.
    /// </summary>
    private readonly XmlPropertiesLangContextData _LangContextData;
    /// <summary>
    /// Current language code; LoadEditValue and SaveEditValue read and write the entry for this
    /// code.
    /// </summary>
    private string _LangContext;
    /// <summary>
    /// Whichever of edit_TextEdit or edit_Memo is visible; EditTypeChanged sets it, and every
    /// value, mask and read-only call goes through it.
    /// </summary>
    private TextEdit _InnerEdit;
    private bool _ReadOnly;
    private int _MaxLength;
    private string _Mask;
    private ToolTipItem _ToolTipItem;
    private const int cMaxToolTipWidth = 400;
    private string _ToolTipText;
    private LangContextEditType _EditType;
    /// <summary>
    /// Counter rather than flag, so nested suppressions stay balanced; MemberDataChanged is raised
    /// only at zero.
    /// </summary>
    private int _TriggerChangeDisable = 0;
    /// <summary>
    /// Guards against subscribing the same handler to LanguageCtxChanged twice when
    /// UpdateLangSettings runs more than once.
    /// </summary>
    private bool _LanguageCtxChangedHandlerAttached;
    private ILangContextController _LangController;
    #endregion Private fields

    #region Designer fields
    private IContainer components;
    private TextEdit edit_TextEdit;
    private ImageList imageList;
    private ModuleIndex moduleIndex;
    private MemoEdit edit_Memo;
    private Panel panelButtons;
    private SimpleButton btn_EnabledChange;
    private SimpleButton btn_EditInLangContext;
    private LocalizableStringsControl localizable;
    private LocalizableString Lang_Exception_NotSupported;
    #endregion Designer fields

    #region Design requirements properties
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
    /// Decides editability from three inputs: the control's ReadOnly, whether the context is the
    /// any-language one, and whether the current language is defined. An undefined language stays
    /// locked until the toggle button defines it.
    /// </summary>
    private void SetReadOnly()
      {
      if (!_ReadOnly)
        {
        // The any-language context has no defined flag to toggle, so the toggle button is disabled
        // and the text is always editable.
        if (LangContext.IsLangAny())
          {
          btn_EnabledChange.Enabled = false;
          edit_TextEdit.Properties.ReadOnly = edit_Memo.Properties.ReadOnly = false;
          }
        else
          {
          btn_EnabledChange.Enabled = true;
          if (_LangContextData.IsDefined(LangContext))
            edit_TextEdit.Properties.ReadOnly = edit_Memo.Properties.ReadOnly = false;
          else
            edit_TextEdit.Properties.ReadOnly = edit_Memo.Properties.ReadOnly = true;
          }
        }
      else
        {
        btn_EnabledChange.Enabled = !_ReadOnly;
        edit_TextEdit.Properties.ReadOnly = _ReadOnly;
        edit_Memo.Properties.ReadOnly = _ReadOnly;
        }
      }

    [Category("Icarus Edit"), DefaultValue("")]
    public int MaxLength
      {
      get { return _MaxLength; }
      set
        {
        _MaxLength = value;
        _InnerEdit.Properties.MaxLength = _MaxLength;
        }
      }

    [Category("Icarus Edit"), DefaultValue("")]
    public string Mask
      {
      get { return _Mask; }
      set
        {
        _Mask = value;
        SetEditorMask();
        }
      }

    /// <summary>
    /// Applies Mask as a regular-expression mask to the current inner editor; an empty or null mask
    /// removes masking. It must run again whenever _InnerEdit changes.
    /// </summary>
    private void SetEditorMask()
      {
      if (!String.IsNullOrEmpty(Mask))
        {
        _InnerEdit.Properties.Mask.MaskType = MaskType.RegEx;
        _InnerEdit.Properties.Mask.EditMask = Mask;
        }
      else
        {
        _InnerEdit.Properties.Mask.MaskType = MaskType.None;
        _InnerEdit.Properties.Mask.EditMask = string.Empty;
        }
      }

    public object EditValue
      {
      get { return _InnerEdit.EditValue; }
      set { _InnerEdit.EditValue = value; }
      }

    [Category("Icarus Edit"), DefaultValue(""), Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    public string ToolTipText
      {
      get { return _ToolTipText; }
      set
        {
        _ToolTipText = value;

        // One shared tooltip item is put into both editors' super tips, so switching EditType
        // keeps the tooltip; the Contains checks stop repeated sets from adding it twice.
        _ToolTipItem.Text = _ToolTipText;

        if (!edit_TextEdit.SuperTip.Items.Contains(_ToolTipItem))
            edit_TextEdit.SuperTip.Items.Add(_ToolTipItem);

        if (!edit_Memo.SuperTip.Items.Contains(_ToolTipItem))
            edit_Memo.SuperTip.Items.Add(_ToolTipItem);

        }
      }

    /// <summary>
    /// Must run before ToolTipText is set, since the setter writes into _ToolTipItem and both
    /// SuperTip objects created here.
    /// </summary>
    private void InitToolTip()
        {
        _ToolTipItem = new ToolTipItem();
        _ToolTipItem.AllowHtmlText = DefaultBoolean.True;
        edit_TextEdit.SuperTip = new SuperToolTip() { MaxWidth = cMaxToolTipWidth };
        edit_Memo.SuperTip = new SuperToolTip() { MaxWidth = cMaxToolTipWidth };
        }

    #endregion Design requirements properties

    private string _PropertyPath = string.Empty;
    private bool _MultiLanguage = true; 


    public EditLangContext()
      {
      // EditTypeChanged below reads EditType, which is still the enum's first member, TextEdit, so
      // the text box starts as the inner editor.
      LangController = null;
      InitializeComponent();
      InitToolTip();
      EditTypeChanged();

      // In design mode no project is loaded, so a fixed language stands in for the project's
      // default language.
      if (SystemSettings.DesignMode)
        {
        _LangContextData = new XmlPropertiesLangContextData("cs");
        _LangContext = "cs";
        }
      else
        {
        _LangContextData = new XmlPropertiesLangContextData(Project.Instance.LangDefault); 
        _LangContext = _LangContextData.LangDefault;
        }
      }

    protected override void OnSizeChanged(EventArgs e)
      {
      base.OnSizeChanged(e);
      HandleOnSizeChanged();
      }

    private void HandleOnSizeChanged()
      {
      // Only in that design mode does the control's height snap to the single-line editor's
      // height, so the text box cannot be stretched there.
      if (edit_TextEdit.Visible && Tortadex.Application.TortadexApplication.DesignMode)
        Height = edit_TextEdit.Height;
      }


    /// <summary>
    /// Swaps which editor is visible and active; a value other than the two enum members throws
    /// NotSupportedException with the localized message.
    /// </summary>
    private void EditTypeChanged()
      {
      switch (EditType)
        {
        case LangContextEditType.TextEdit:
          _InnerEdit = edit_TextEdit;
          edit_TextEdit.Visible = true;
          edit_Memo.Visible = false;
          HandleOnSizeChanged();
          break;
        case LangContextEditType.Memo:
          _InnerEdit = edit_Memo;
          edit_Memo.Visible = true;
          edit_TextEdit.Visible = false;
          break;
        default:
          throw new NotSupportedException(string.Format(Lang_Exception_NotSupported, EditType));
        }
      SetEditorMask(); // Mask bude nastaveno k aktualni instanci _InnerEdit
      }


    public string LangContext
      {
      get { return _LangContext; }
      }

    public XmlPropertiesLangContextData LangContextData
      {
      get { return _LangContextData; }
      }

    /// <summary>
    /// Saves the current text before opening the multi-language dialog on the same data object,
    /// then reloads so changes made in the dialog appear here.
    /// </summary>
    private void btn_EditInLangContext_Click(object sender, EventArgs e)
      {
      SaveEditValue();
      FormCtxLanguages.Execute(_LangContextData, _LangContext, _MaxLength, _ReadOnly);
      LoadEditValue();
      _InnerEdit.Focus();
      }


    [DefaultValue(""), Category("EasyWeb Data")]
    public LangContextEditType EditType
      {
      get { return _EditType; }
      set
        {
        // Setting the same type again does not swap editors but still reapplies the mask to the
        // current editor.
        if (_EditType != value)
          {
          _EditType = value;
          EditTypeChanged();
          }
        else
          SetEditorMask();
        }
      }
    [DefaultValue(""), Category("EasyWeb Data")]
    public string PropertyPath
      {
      get { return _PropertyPath; }
      set { _PropertyPath = value; }
      }

    #region IItemComplexDataMember Members

    /// <summary>
    /// Both complex-data calls work only on the item's XML properties under PropertyPath.
    /// </summary>
    public void SaveToComplexData(ItemComplexData complexData)
      {
      SaveToXmlProperties(complexData.Properties);
      }

    public void LoadFromComplexData(ItemComplexData complexData)
      {
      LoadFromXmlProperties(complexData.Properties);
      }

    public bool ComplexDataRecurseControls
      {
      get { return false; }
      }

    [Category("EasyWeb")]
    public event MemberDataChangedHandler MemberDataChanged;

    /// <summary>
    /// Raised for user edits, for toggling a language's defined state and for enabling it in place;
    /// suppressed while SetLangContext switches languages.
    /// </summary>
    protected void DoMemberDataChanged()
      {
      if (MemberDataChanged != null)
        MemberDataChanged(this);
      }

    #endregion IItemComplexDataMember Members


    /// <summary>
    /// Three display states: the any-language context shows the data's default value, a defined
    /// language shows its own text normally, and an undefined language shows the data's indexer
    /// value on a light-grey background. The toggle image index is 1 for defined and 0 for
    /// undefined. SetReadOnly then locks or unlocks the editor to match.
    /// </summary>
    private void LoadEditValue()
      {
      if (LangContext.IsLangAny())
        {
        _InnerEdit.EditValue = _LangContextData.DefaultValue;
        _InnerEdit.Properties.Appearance.Options.UseBackColor = false;
        _InnerEdit.Properties.Appearance.Options.UseForeColor = false;
        }
      else if (_LangContextData.IsDefined(LangContext))
        {
        btn_EnabledChange.ImageIndex = 1;
        _InnerEdit.Properties.Appearance.Options.UseBackColor = false;
        _InnerEdit.Properties.Appearance.Options.UseForeColor = false;
        _InnerEdit.EditValue = _LangContextData.GetValueForLanguage(LangContext);
        }
      else
        {
        btn_EnabledChange.ImageIndex = 0;
        _InnerEdit.Properties.Appearance.BackColor = Color.LightGray; 
        _InnerEdit.Properties.Appearance.ForeColor = Color.Black;
        _InnerEdit.Properties.Appearance.Options.UseBackColor = true;
        _InnerEdit.Properties.Appearance.Options.UseForeColor = true;
        _InnerEdit.EditValue = _LangContextData[LangContext];
        }
      SetReadOnly();
      }


    /// <summary>
    /// Writes only when the editor is editable, so the greyed text of an undefined language is
    /// never stored or marked defined. Writing marks the current language defined.
    /// </summary>
    private void SaveEditValue()
      {
      if (!_InnerEdit.Properties.ReadOnly)
        {
        _LangContextData.SetValueForLanguage(LangContext, Convert.ToString(_InnerEdit.EditValue));
        _LangContextData.SetDefined(LangContext, true);
        }
      }

    /// <summary>
    /// Undefining saves the current text first, so it is kept in the data while the language is
    /// off. Defining just flips the flag, and LoadEditValue then shows the stored text as editable.
    /// </summary>
    private void btn_EnabledChange_Click(object sender, EventArgs e)
      {
      if (_LangContextData.IsDefined(LangContext))
        {
        SaveEditValue();
        _LangContextData.SetDefined(LangContext, false);
        }
      else
        {
        _LangContextData.SetDefined(LangContext, true);
        }
      LoadEditValue();
      DoMemberDataChanged();
      }

    /// <summary>
    /// A double-click or Space on a greyed editor defines the language in place, so the user can
    /// start typing without pressing the button; a read-only control is left as it is. Returns
    /// whether it defined the language.
    /// </summary>
    private bool EnableIfDisabled()
      {
      if (LangContext.IsLangAny() || _ReadOnly)
        return false;

      if (!_LangContextData.IsDefined(LangContext))
        {
        _LangContextData.SetDefined(LangContext, true);
        LoadEditValue();
        DoMemberDataChanged();
        return true;
        }
      return false;
      }

    private void InnerEdit_Properties_DoubleClick(object sender, EventArgs e)
      {
      EnableIfDisabled();
      }

    private void InnerEdit_Properties_KeyDown(object sender, KeyEventArgs e)
      {
      switch (e.KeyCode)
        {
        case Keys.Space:
          // The Space that enables the language is marked handled so that it does not also insert
          // a space; any other Space is typed.
          e.Handled = EnableIfDisabled();
          break;

        case Keys.T:
          if (e.Control && e.Alt)
            ExecuteTranslator();
          break;
        }
      }

    /// <summary>
    /// Fires for every change to either editor's value, including loads, unless SetLangContext has
    /// raised the suppression counter.
    /// </summary>
    private void InnerEdit_Properties_EditValueChanged(object sender, EventArgs e)
      {
      if (_TriggerChangeDisable == 0)
        DoMemberDataChanged();
      }

    /// <summary>
    /// Removes the controller subscription so the controller no longer holds a reference to this
    /// disposed control through the handler.
    /// </summary>
    private void OnDispose(bool disposing)
      {
      if (LangController != null)
        LangController.LanguageCtxChanged -= new LangContextChangedHandler(LangController_LanguageCtxChanged);
      }

    protected override void Dispose(bool disposing)
      {
      if (disposing && components != null)
        components.Dispose();
      OnDispose(disposing);
      base.Dispose(disposing);
      }

    private void EditLangContext_Resize(object sender, EventArgs e)
      {
      // Resets both buttons to 20 by 20 pixels after every resize of the control.
      btn_EnabledChange.Size = new Size(20, 20);
      btn_EditInLangContext.Size = new Size(20, 20);
      }

    #region ILangContextControl Members
    /// <summary>
    /// Saves the editor first so an unsaved edit in the current language is included in the result.
    /// With MultiLanguage off, the editor's text is returned whatever aLang is.
    /// </summary>
    public string GetTextForLanguage(string aLang)
      {
      if (MultiLanguage)
        {
        SaveEditValue();
        if(aLang.IsLangAny())
            return _LangContextData.GetDefaultText();
        else
            return _LangContextData.GetTextForLanguage(aLang);
        }
      else
        return Convert.ToString(_InnerEdit.EditValue);
      }
    public void SetTextForLanguage(string aLang, string aText)
      {
	// The default value is set even when MultiLanguage is off. A specific language is ignored in
	// that mode, yet the editor is still reloaded.
	if (aLang.IsLangAny())
	{	
	      _LangContextData.SetDefaultValue(aText);
	}
	else
	{
	      if (MultiLanguage)
		_LangContextData.SetValueForLanguage(aLang, aText);
	}

	LoadEditValue();
      }
    public void SetTextDefault(string aText)
      {
      _LangContextData.SetDefaultValue(aText);
      LoadEditValue();
      }
    public string GetTextDefault()
      {
      if (MultiLanguage)
        {
        SaveEditValue();
        return _LangContextData.GetDefaultText();
        }
      else
        return Convert.ToString(_InnerEdit.EditValue);
      }


    /// <summary>
    /// Each Save/Load pair is a no-op when MultiLanguage is off. Saves flush the editor into the
    /// data first, and loads refresh the editor afterwards.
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
    #endregion ILangContextControl Members

    [Category("Icarus Edit"), DefaultValue(true), Browsable(true)]
    public bool MultiLanguage
      {
      get { return _MultiLanguage; }
      set
        {
        _MultiLanguage = value;
        // Hides the toggle and dialog buttons in single-language mode, then rewires the controller
        // subscription and context.
        panelButtons.Visible = _MultiLanguage;
        UpdateLangSettings();
        }
      }

    /// <summary>
    /// With a controller in multi-language mode, the control follows the controller's language and
    /// subscribes once. Otherwise it unsubscribes and falls back to the any-language context, where
    /// the editor shows and edits the default value.
    /// </summary>
    private void UpdateLangSettings()
      {
      if (LangController != null)
        {
        if(_MultiLanguage)
          {
          if (!_LanguageCtxChangedHandlerAttached)
            {
            LangController.LanguageCtxChanged += new LangContextChangedHandler(LangController_LanguageCtxChanged);
            _LanguageCtxChangedHandlerAttached = true;
            }
          SetLangContext(LangController.Lang);
          }
        else
          {
          LangController.LanguageCtxChanged -= new LangContextChangedHandler(LangController_LanguageCtxChanged);
          _LanguageCtxChangedHandlerAttached = false;
          SetLangContext(EwUtils.LangAnyIdentifier);
          }
        }
      else
        SetLangContext(EwUtils.LangAnyIdentifier);
      }

    [Category("EasyWeb"), DefaultValue(null), Browsable(true)]
    public ILangContextController LangController
      {
      get { return _LangController; }
      // Setting the controller does not subscribe; EndInit or a later MultiLanguage set does that
      // through UpdateLangSettings.
      set 
        {
        _LangController = value; 
        }
      }

    #region ISupportInitialize Members

    public void BeginInit()
      {
      }

    /// <summary>
    /// If MultiLanguage keeps its default of true, its setter never runs during initialization. In
    /// that case this is where a designer-assigned controller gets subscribed and its language
    /// applied.
    /// </summary>
    public void EndInit()
      {
      if (LangController != null)
        {
        UpdateLangSettings();
        }
        
      panelButtons.Visible = _MultiLanguage;
      }

    #endregion ISupportInitialize Members
    private void LangController_LanguageCtxChanged(string aLang)
      {
      SetLangContext(aLang);
      }

    /// <summary>
    /// Saves under the old language before switching, otherwise the edit would be lost or written
    /// under the new one. The counter, restored in finally even if loading throws, keeps the value
    /// change caused by loading from raising MemberDataChanged.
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

    #region XmlProperties Members

    public void LoadFromXmlProperties(XmlProperties xmlProperties)
      {
      // An empty PropertyPath turns loading and saving into no-ops.
      if (PropertyPath != string.Empty)
        {
        if (_MultiLanguage)
          {
          _LangContextData.LoadFromXmlProperties(xmlProperties, PropertyPath);
          LoadEditValue();
          }
        else if (xmlProperties.ElementSelect(PropertyPath) is var xEl && xEl != null)
          {
          // In single-language mode only an attribute whose local name, lower-cased and trimmed,
          // equals "default" is read; if several match, the last one wins.
          foreach (var att in xEl.Attributes())
            {
            if (att.Name.LocalName.ToLower().Trim() == "default")
              _InnerEdit.EditValue = att.Value;
            }
          }
        }
      }

    public void SaveToXmlProperties(XmlProperties xmlProperties)
      {
      if (PropertyPath != string.Empty)
        {
        if (_MultiLanguage)
          {
          SaveEditValue();
          _LangContextData.SaveToXmlProperties(xmlProperties, PropertyPath);
          }
        else
          {
          // Single-language save clears the element first, so language attributes from earlier
          // multi-language saves do not remain. It then writes one default attribute.
          xmlProperties.ElementClear(PropertyPath);
          var path = PathUtils.UrlForceEndSlash(PropertyPath);
          var val = Convert.ToString(_InnerEdit.EditValue);
          xmlProperties[path + "@default"] = Convert.ToString(val);
          }
        }
      }
    #endregion XmlProperties Members


    /// <summary>
    /// TextEdit is the first member, value 0, so it is the EditType of a new control.
    /// </summary>
    public enum LangContextEditType
      {
      TextEdit,
      Memo
      }

    #region Handle translator
    private void btn_EnabledChange_KeyDown(object sender, KeyEventArgs e)
      {
      if (e.KeyCode == Keys.T && e.Control && e.Alt)
        ExecuteTranslator();
      }

    private void btn_EditInLangContext_KeyDown(object sender, KeyEventArgs e)
      {
      if (e.KeyCode == Keys.T && e.Control && e.Alt)
        ExecuteTranslator();
      }

    /// <summary>
    /// Opens a browser translation page from the project's default language to the current
    /// language. It does nothing when the editor is read-only, when the context is the any-language
    /// one, or when the current language is the default one; each comparison ignores case.
    /// </summary>
    private void ExecuteTranslator()
      {
      if (_InnerEdit.Properties.ReadOnly)
        return;

      var defLang = Project.Instance.LangDefault;
      var lang = this.LangContext;
      if (string.Equals(lang, EwUtils.LangAnyIdentifier, StringComparison.OrdinalIgnoreCase) ||
          string.Equals(defLang, lang, StringComparison.OrdinalIgnoreCase))
        return;

      // Stores the current editor text under the current language before the default language's
      // text is read from the data.
      SaveEditValue();

      var textToTranslate = this.LangContextData.GetTextForLanguage(defLang);
      var textToTranslateUrlEncoded = HttpUtility.UrlEncode(textToTranslate);

      // Example: default language "cs", current "en", text "a b" gives the base address followed
      // by cs/en/a+b, since UrlEncode turns a space into a plus sign.
      var translateUrl = cGoogleTranslateUrl + defLang + @"/" + lang + @"/" + textToTranslateUrlEncoded;
      System.Diagnostics.Process.Start(translateUrl);
      }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Both editors start read-only and share the same three handlers, so either one can serve as
    /// the inner editor.
    /// </summary>
    private void InitializeComponent()
      {
      components = new Container();
      var resources = new ComponentResourceManager(typeof(EditLangContext));
      imageList = new ImageList(components);
      edit_TextEdit = new TextEdit();
      moduleIndex = new ModuleIndex();
      edit_Memo = new MemoEdit();
      panelButtons = new Panel();
      btn_EnabledChange = new SimpleButton();
      btn_EditInLangContext = new SimpleButton();
      localizable = new LocalizableStringsControl();
      Lang_Exception_NotSupported = new LocalizableString();
      ((ISupportInitialize)edit_TextEdit.Properties).BeginInit();
      ((ISupportInitialize)edit_Memo.Properties).BeginInit();
      panelButtons.SuspendLayout();
      SuspendLayout();
      // 
      // imageList
      // 
      imageList.ImageStream = (ImageListStreamer)resources.GetObject("imageList.ImageStream");
      imageList.TransparentColor = Color.Magenta;
      imageList.Images.SetKeyName(0, "");
      imageList.Images.SetKeyName(1, "");
      imageList.Images.SetKeyName(2, "");
      // 
      // edit_TextEdit
      // 
      resources.ApplyResources(edit_TextEdit, "edit_TextEdit");
      edit_TextEdit.Name = "edit_TextEdit";
      edit_TextEdit.Properties.BorderStyle = BorderStyles.Simple;
      edit_TextEdit.Properties.ReadOnly = true;
      edit_TextEdit.Properties.EditValueChanged += new EventHandler(InnerEdit_Properties_EditValueChanged);
      edit_TextEdit.Properties.DoubleClick += new EventHandler(InnerEdit_Properties_DoubleClick);
      edit_TextEdit.Properties.KeyDown += new KeyEventHandler(InnerEdit_Properties_KeyDown);
      edit_TextEdit.StyleController = moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // edit_Memo
      // 
      resources.ApplyResources(edit_Memo, "edit_Memo");
      edit_Memo.Name = "edit_Memo";
      edit_Memo.Properties.BorderStyle = BorderStyles.Simple;
      edit_Memo.Properties.ReadOnly = true;
      edit_Memo.Properties.EditValueChanged += new EventHandler(InnerEdit_Properties_EditValueChanged);
      edit_Memo.Properties.DoubleClick += new EventHandler(InnerEdit_Properties_DoubleClick);
      edit_Memo.Properties.KeyDown += new KeyEventHandler(InnerEdit_Properties_KeyDown);
      edit_Memo.StyleController = moduleIndex.SharedResources.StyleControllerEdits;
      // 
      // panelButtons
      // 
      panelButtons.Controls.Add(btn_EnabledChange);
      panelButtons.Controls.Add(btn_EditInLangContext);
      resources.ApplyResources(panelButtons, "panelButtons");
      panelButtons.Name = "panelButtons";
      // 
      // btn_EnabledChange
      // 
      btn_EnabledChange.ButtonStyle = BorderStyles.HotFlat;
      btn_EnabledChange.ImageIndex = 0;
      btn_EnabledChange.ImageList = imageList;
      btn_EnabledChange.ImageLocation = ImageLocation.MiddleCenter;
      resources.ApplyResources(btn_EnabledChange, "btn_EnabledChange");
      btn_EnabledChange.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
      btn_EnabledChange.LookAndFeel.UseDefaultLookAndFeel = false;
      btn_EnabledChange.Name = "btn_EnabledChange";
      btn_EnabledChange.TabStop = false;
      btn_EnabledChange.Click += new EventHandler(btn_EnabledChange_Click);
      btn_EnabledChange.KeyDown += new KeyEventHandler(btn_EnabledChange_KeyDown);
      // 
      // btn_EditInLangContext
      // 
      btn_EditInLangContext.ButtonStyle = BorderStyles.HotFlat;
      btn_EditInLangContext.ImageIndex = 2;
      btn_EditInLangContext.ImageList = imageList;
      btn_EditInLangContext.ImageLocation = ImageLocation.MiddleCenter;
      resources.ApplyResources(btn_EditInLangContext, "btn_EditInLangContext");
      btn_EditInLangContext.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
      btn_EditInLangContext.LookAndFeel.UseDefaultLookAndFeel = false;
      btn_EditInLangContext.Name = "btn_EditInLangContext";
      btn_EditInLangContext.TabStop = false;
      btn_EditInLangContext.Click += new EventHandler(btn_EditInLangContext_Click);
      btn_EditInLangContext.KeyDown += new KeyEventHandler(btn_EditInLangContext_KeyDown);
      // 
      // localizable
      // 
      localizable.Strings.Add(Lang_Exception_NotSupported);
      // 
      // Lang_Exception_NotSupported
      // 
      resources.ApplyResources(Lang_Exception_NotSupported, "Lang_Exception_NotSupported");
      // 
      // EditLangContext
      // 
      Controls.Add(edit_TextEdit);
      Controls.Add(edit_Memo);
      Controls.Add(panelButtons);
      Name = "EditLangContext";
      resources.ApplyResources(this, "$this");
      Resize += new EventHandler(EditLangContext_Resize);
      ((ISupportInitialize)edit_TextEdit.Properties).EndInit();
      ((ISupportInitialize)edit_Memo.Properties).EndInit();
      panelButtons.ResumeLayout(false);
      ResumeLayout(false);
      }
    #endregion
    }
  }
