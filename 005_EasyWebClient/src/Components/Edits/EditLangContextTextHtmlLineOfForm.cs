/*
 * Shows one language's value of a multilingual HTML property as a row: an HTML editor under a
 * header with the language name, an enable toggle and priority up/down buttons. InitLangContext
 * binds the row to a shared XmlPropertiesLangContextData and a language key. After that, the
 * toggle marks the language defined or undefined there, and editor content flows back while the
 * language is enabled. RefreshStatus and SetReadOnly work out the editor and button states from
 * LangEnabled, IsFirst, IsLast and the requested read-only flag. Reordering and data changes go to
 * the owner through PriorityChangeRequest and ValueChanged.
 */
using DevExpress.XtraEditors;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Interfaces;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.Edits
{
  /// <summary>
  /// Represents one line of property type.EwLangContextTextHtmlAttribute.
  /// </summary>
  public partial class EditLangContextTextHtmlLineOfForm : RefsUserControl
  {
    #region ReadOnly

    /// <summary>
    /// Requested read-only state; the getter below reports the HTML editor's actual state instead.
    /// </summary>
    private Boolean _ReadOnly;

    public Boolean ReadOnly
    {
      get
      {
        // A writable row whose language is disabled still reads as read-only here.
        return htmlEditorDetail.ReadOnly;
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
    /// every button are locked.
    /// </summary>
    private void SetReadOnly()
    {
      if (_ReadOnly == false)
      {
        htmlEditorDetail.ReadOnly = !LangEnabled;

        btnPriorityDown.Enabled = !_IsLast;
        btnPriorityUp.Enabled = !_IsFirst;

        btnEnabled.Enabled = true;
      }
      else
      {
        htmlEditorDetail.ReadOnly = _ReadOnly;
        btnPriorityUp.Enabled = btnPriorityDown.Enabled = btnEnabled.Enabled = !_ReadOnly;
      }
    }
    #endregion ReadOnly

    #region EditorKind

    /// <summary>
    /// It is only editor feature.
    /// Runtime value of HtmlText allows whole Html code.
    /// </summary>
    [Category("Behavior"), DefaultValue(typeof(HtmlEditorKind), "Complex")]
    public HtmlEditorKind EditorKind
    {
      get
      {
        // Passes straight through to the HTML editor; no value is stored on this control.
        return htmlEditorDetail.EditorKind;
      }
      set
      {
        htmlEditorDetail.EditorKind = value;
      }
    }
    #endregion EditorKind

    /// <summary>
    /// Result of this method calling is: LangEnabled, propeties  LanguageContext, LangContextData
    /// </summary>
    /// <param name="aLangContextData"></param>
    /// <param name="aLangContext"></param>
    /// <param name="aLangName"></param>
    public void InitLangContext(XmlPropertiesLangContextData aLangContextData, String aLangContext, String aLangName)
    {
      // Both fields must be set first, because the lookups below read them through the properties.
      // With null data, LangEnabled keeps its earlier value and the editor keeps its content.
      this._LanguageContext = aLangContext;
      this._LangContextData = aLangContextData;

      if (LangContextData != null)
      {
        LangEnabled = LangContextData.IsDefined(LanguageContext);
      }

      if (LangContextData != null)
      {
        htmlEditorDetail.Content = LangContextData.GetValueForLanguage(LanguageContext);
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

    public EditLangContextTextHtmlLineOfForm()
    {
      // Set before the designer controls exist, so a row starts disabled until InitLangContext
      // finds the language defined.
      LangEnabled = false;
      InitializeComponent();
    }

    #region Prirotiy request

    public delegate void PriorityChangeRequestHandler(EditLangContextTextHtmlLineOfForm aSender, Boolean aHigher);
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

    public delegate void ValueChangedHandler(EditLangContextTextHtmlLineOfForm aSender);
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
        // Stores the flag only; the down button updates on the next RefreshStatus or ReadOnly
        // assignment.
        _IsLast = value;
      }
    }

    /// <summary>
    /// Toggle image 1 marks an enabled language and 0 a disabled one. A disabled language shows its
    /// stored content through the indexer, or empty content when no data is bound. SetReadOnly then
    /// locks or unlocks the controls.
    /// </summary>
    internal void RefreshStatus()
    {
      btnEnabled.ImageIndex = this.LangEnabled ? 1 : 0;
      if (this.LangEnabled == false)
      {
        if (LangContextData != null)
        {
          htmlEditorDetail.Content = LangContextData[LanguageContext];
        }
        else
          htmlEditorDetail.Content = String.Empty;
      }
      SetReadOnly();
    }
    #endregion Enabled/disabled of this line

    #region Events: buttons and editor

    private void btnEnabled_Click(object sender, EventArgs e)
    {
      // Disabling saves the editor's current content into the data before marking the language
      // undefined, so the content is kept while the language is off.
      if (LangEnabled)
      { // disable
        LangEnabled = false;
        if (LangContextData != null)
        {
          // While the counter is nonzero the content handler ignores changes; the finally block
          // restores it even if a data call throws.
          _EditChangeTriggerDisable++;
          try
          {
            LangContextData.SetValueForLanguage(LanguageContext, htmlEditorDetail.Content);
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
        // Enabling loads the stored content and then focuses the editor.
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
        htmlEditorDetail.Content = LangContextData.GetValueForLanguage(LanguageContext);
      }
      DoValueChanged();
      RefreshStatus();
    }

    internal void FocusToTextEdit()
    {
      htmlEditorDetail.FocusEditor();
    }

    private Int32 _EditChangeTriggerDisable = 0;
    private void edit_HtmlText_OnContentChanged(ITextContentEditor sender)
    {
      // Copies content back and raises ValueChanged only for an enabled, defined language with
      // bound data and no suppression active.
      if (LangEnabled && (LangContextData != null) && (_EditChangeTriggerDisable == 0) && LangContextData.IsDefined(LanguageContext))
      {
        LangContextData.SetDefined(LanguageContext, true);
        LangContextData.SetValueForLanguage(LanguageContext, htmlEditorDetail.Content);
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

    private void edit_edit_HtmlText_KeyDown(object sender, KeyEventArgs e)
    {
      // Space or numpad plus on a disabled, writable row enables the language and swallows the key
      // so it does not reach the editor.
      if ((e.KeyCode == Keys.Space) || (e.KeyCode == Keys.Add))
      {
        if (!LangEnabled && !_ReadOnly)
        {
          ThisLanguageEnable();
          e.Handled = true;
          e.SuppressKeyPress = true;
        }
      }
    }

    #endregion Events: buttons and editor

  }
}
