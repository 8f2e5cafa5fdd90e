/*
 * Shows one language's value of a multilingual text property as a row: a memo editor under a
 * header with the language name, an enable toggle and priority up/down buttons. InitLangContext
 * binds the row to a shared XmlPropertiesLangContextData and a language key. After that, the
 * toggle marks the language defined or undefined in that data, and typed text flows back into it
 * while the language is enabled. RefreshStatus and SetReadOnly work out the editor and button
 * states from LangEnabled, IsFirst, IsLast and the requested read-only flag. Reordering and data
 * changes are left to the owner through the PriorityChangeRequest and ValueChanged events.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.Edits
{
  /// <summary>
  /// Represents one line of property type.EwLangContextTextAttribute.
  /// </summary>
  public partial class EditLangContextLineOfForm : RefsUserControl
  {
    /// <summary>
    /// Base address for a web translation page; ExecuteTranslator appends the source language, the
    /// target language and the encoded text as path segments.
    /// </summary>
    private const string cGoogleTranslateUrl = "https://translate.google.cz/#";

    #region ReadOnly

    /// <summary>
    /// Requested read-only state; the ReadOnly getter reports the editor's actual state instead.
    /// </summary>
    private Boolean _ReadOnly;

    public Boolean ReadOnly
    {
      get
      {
        // Because this reads the editor, a writable row whose language is disabled still reports
        // true.
        return edit_Text.Properties.ReadOnly;
      }
      set
      {
        _ReadOnly = value;
        SetReadOnly();
      }
    }

    /// <summary>
    /// When writable, the editor accepts input only for an enabled language, up is disabled on the
    /// first row and down on the last, and the toggle stays usable. When read-only, the editor and
    /// all three buttons are locked.
    /// </summary>
    private void SetReadOnly()
    {
      if (_ReadOnly == false)
      {
        this.edit_Text.Properties.ReadOnly = !this.LangEnabled;

        btnPriorityDown.Enabled = !_IsLast;
        btnPriorityUp.Enabled = !_IsFirst;

        this.btnEnabled.Enabled = true;
      }
      else
      {
        this.edit_Text.Properties.ReadOnly = _ReadOnly;
        this.btnPriorityUp.Enabled = this.btnPriorityDown.Enabled = this.btnEnabled.Enabled = !_ReadOnly;
      }
    }
    #endregion ReadOnly

    
    /// <summary>
    /// Result of this method calling is: LangEnabled, propeties  LanguageContext, LangContextData
    /// </summary>
    /// <param name="aLangContextData"></param>
    /// <param name="aLangContext"></param>
    /// <param name="aLangName"></param>
    public void InitLangContext(EasyWeb.Interfaces.XmlPropertiesLangContextData aLangContextData, String aLangContext, String aLangName)
    {
      // Both fields must be set before the lookups below, which read them through the properties.
      // With null data, LangEnabled keeps its earlier value and the editor keeps its text.
      this._LanguageContext = aLangContext;
      this._LangContextData = aLangContextData;

      if (LangContextData != null)
      {
        LangEnabled = LangContextData.IsDefined(LanguageContext);
      }

      if (LangContextData != null)
      {
        edit_Text.EditValue = LangContextData.GetValueForLanguage(LanguageContext);
      }
      this.labelLanguageNameValue.Text = aLangName;
      RefreshStatus();
    }

    private String _LanguageContext = String.Empty;
    /// <summary>
    /// Property is assigned by call method InitLangContext
    /// </summary>
    public String LanguageContext
    {
      get
      {
        return _LanguageContext;
      }
    }

    private EasyWeb.Interfaces.XmlPropertiesLangContextData _LangContextData;
    /// <summary>
    /// Property is assigned by call method InitLangContext
    /// </summary>
    public EasyWeb.Interfaces.XmlPropertiesLangContextData LangContextData
    {
      get
      {
        return _LangContextData;
      }
    }

    /// <summary>
    /// LangEnabled is set before the designer controls exist; maxLength then caps the memo's text
    /// length.
    /// </summary>
    public EditLangContextLineOfForm(Int32 maxLength)
    {
      LangEnabled = false;
      InitializeComponent();
      this.edit_Text.Properties.MaxLength = maxLength;
    }

    #region Prirotiy request

    public delegate void PriorityChangeRequestHandler(EditLangContextLineOfForm aSender, Boolean aHigher);
    /// <summary>
    /// Event for scripts
    /// </summary>
    public event PriorityChangeRequestHandler PriorityChangeRequest;

    private void DoPriorityChangeRequest(Boolean aHigher)
    {
      if (PriorityChangeRequest != null)
        PriorityChangeRequest(this, aHigher);
    }

    #endregion Prirotiy request

    #region ValueChanged

    public delegate void ValueChangedHandler(EditLangContextLineOfForm aSender);

    /// <summary>
    /// Event for scripts
    /// </summary>
    public event ValueChangedHandler ValueChanged;
    
    private void DoValueChanged()
    {
      if (ValueChanged != null)
        ValueChanged(this);
    }

    #endregion ValueChanged

    #region Enabled/disabled of this line
    /// <summary>
    /// Language of this line is active? User can change it.
    /// </summary>
    private Boolean LangEnabled { get; set; }

    private Boolean _IsFirst;
    public Boolean IsFirst
    {
      get
      {
        return _IsFirst;
      }
      set
      {
        _IsFirst = value;
        RefreshStatus();
      }
    }
    private Boolean _IsLast;
    public Boolean IsLast
    {
      get
      {
        return _IsLast;
      }
      set
      {
        _IsLast = value;
        RefreshStatus();
      }
    }

    /// <summary>
    /// Toggle image 1 marks an enabled language and 0 a disabled one. A disabled language shows its
    /// stored value, or empty text when it has none or no data is bound. SetReadOnly then locks or
    /// unlocks the controls.
    /// </summary>
    internal void RefreshStatus()
    {
      btnEnabled.ImageIndex = this.LangEnabled ? 1 : 0;
      if (this.LangEnabled == false)
      {
        if (LangContextData != null)
        {
          if (LangContextData.GetValueForLanguage(LanguageContext) == null)
            this.edit_Text.Text = String.Empty;
          else
            this.edit_Text.EditValue = LangContextData[LanguageContext];
        }
        else
          this.edit_Text.Text = String.Empty;
      }
      SetReadOnly();
    }
    #endregion Enabled/disabled of this line


    #region Events buttons and editor
    private void btnEnabled_Click(object sender, EventArgs e)
    {
      // Disabling writes the editor's current text into the data before marking the language
      // undefined, so the text is kept while the language is off.
      if (LangEnabled)
      { // disable
        LangEnabled = false;
        if (LangContextData != null)
        {
          // While the counter is nonzero the change handler ignores editor changes; the finally
          // block restores it even if a data call throws.
          _EditChangeTriggerDisable++;
          try
          {
            LangContextData.SetValueForLanguage(LanguageContext, Convert.ToString(edit_Text.EditValue));
            LangContextData.SetDefined(LanguageContext, false);
          }
          finally
          {
            _EditChangeTriggerDisable--;
          }
        }
        DoValueChanged();
        RefreshStatus();
      }
      else
      { // enable
        // Enabling loads the stored value and then moves the caret into the editor.
        ThisLanguageEnable();
        FocusToTextEdit();
      }
    }

    private void ThisLanguageEnable()
    {
      LangEnabled = true;
      if (LangContextData != null)
      {
        LangContextData.SetDefined(LanguageContext, true);
        edit_Text.EditValue = LangContextData.GetValueForLanguage(LanguageContext);
      }
      DoValueChanged();
      RefreshStatus();
    }

    internal void FocusToTextEdit()
    {
      this.edit_Text.Focus();
    }

    private Int32 _EditChangeTriggerDisable = 0;
    /// <summary>
    /// Writes the text back and raises ValueChanged only when the language is enabled and defined,
    /// data is bound and no suppression is active.
    /// </summary>
    private void edit_Text_EditValueChanged(object sender, EventArgs e)
    {
      if (LangEnabled && (LangContextData != null) && (_EditChangeTriggerDisable == 0) && LangContextData.IsDefined(LanguageContext))
      {
        LangContextData.SetDefined(LanguageContext, true);
        LangContextData.SetValueForLanguage(LanguageContext, Convert.ToString(edit_Text.EditValue));
        DoValueChanged();
      }
    }

    private void btnPriorityUp_Click(object sender, EventArgs e)
    {
      DoPriorityChangeRequest(true);
    }

    private void btnPriorityDown_Click(object sender, EventArgs e)
    {
      DoPriorityChangeRequest(false);
    }

    private void edit_Text_Properties_KeyDown(object sender, KeyEventArgs e)
    {
      // Space or numpad plus on a disabled, writable row enables the language and swallows the key
      // so it is not typed into the text.
      if ((e.KeyCode == Keys.Space) || (e.KeyCode == Keys.Add))
      {
        if (!LangEnabled && !_ReadOnly)
        {
          ThisLanguageEnable();
          e.Handled = true;
          e.SuppressKeyPress = true;
        }
      }
      // Ctrl+Alt+T opens the translator.
      if ((e.KeyCode == Keys.T) && (e.Control) && (e.Alt))
      {
        this.ExecuteTranslator();
      }
    }

    /// <summary>
    /// Returns early when the editor is read-only (which includes a disabled language), when this
    /// row is the any-language entry, or when it is the project's default language. Otherwise it
    /// sends the default-language text to be translated: default "en" and row "de" give the base
    /// address followed by "en/de/" and the encoded text.
    /// </summary>
    private void ExecuteTranslator()
    {
      if (ReadOnly)
      {
        return;
      }
      String defaultText = Project.Instance.LangDefault;
      String thisLang = LanguageContext;
      if (string.Equals(thisLang, EasyWeb.Interfaces.EwUtils.LangAnyIdentifier, StringComparison.OrdinalIgnoreCase))
      {
        return;
      }
      if (string.Equals(defaultText, thisLang, StringComparison.OrdinalIgnoreCase))
      {
        return;
      }
      String targetText = _LangContextData.GetTextForLanguage(defaultText);
      targetText = Zenrilin.Web.HttpUtility.UrlEncode(targetText);
      System.Diagnostics.Process.Start(cGoogleTranslateUrl + defaultText + "/" + thisLang + "/" + targetText);
    }

    #endregion Events buttons and editor

  }
}
