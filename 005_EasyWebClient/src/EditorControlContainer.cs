/*
 * Hosts one editor control in a panel below a toolbar with save, save-and-close, close and a
 * language context selector. Assigning Editor detaches the previous editor, sizes the new one by
 * ModalEditor, subscribes to its modified notification and refreshes the toolbar. Button clicks
 * call back into the editor. A selection in the language combo is written to the editor's context
 * unless the container itself is setting the value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.SharedItems;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client
{
  public partial class EditorControlContainer : UserControl
  {
    readonly OverNestedResizeInterceptor _overNestedResizeInterceptor;

    public EditorControlContainer()
    {
      // Created before InitializeComponent because OnSizeChanged dereferences it, so it must exist
      // if initialization triggers a size change.
      _overNestedResizeInterceptor = new OverNestedResizeInterceptor(this);
      InitializeComponent();
      barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
    }

    protected override void OnSizeChanged( EventArgs e )
    {
      // When the interceptor handles the resize, the base handling, and with it the SizeChanged
      // event, is skipped.
      if( _overNestedResizeInterceptor.DoOnSizeChangedOverride() )
        return;
      base.OnSizeChanged(e);
    }

    private void EditorWorkTab_Container_Load(object sender, EventArgs e)
    {
      if( !TortadexApplication.DesignMode )
      {
        barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
      }
    }

    public bool ModalEditor { get; set; }

    EditorControlCustomBase _Editor;

    public EditorControlCustomBase Editor
    {
      get { return _Editor; }
      set
      {
        // The old editor is only unhooked and removed from the panel, not disposed. Dispose
        // handles only the editor that is current at that time.
        if( _Editor != null )
        {
          _Editor.ContainerControl = null;
          _Editor.IsModifiedChanged -= EditorIsModifiedChanged;
          panelEditor.Controls.Clear();
        }
        _Editor = value;
        if( _Editor != null )
        {
          _Editor.IsModifiedChanged += EditorIsModifiedChanged;
          // ModalEditor is read only here, so it must be set before an editor is assigned.
          if( ModalEditor )
          {
            _Editor.Dock = DockStyle.None;
            Dock = DockStyle.None;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AutoSize = true;
          }
          else
          {
            _Editor.Dock = DockStyle.Fill;
            AutoSize = false;
            Dock = DockStyle.Fill;
          }
          panelEditor.Controls.Add(_Editor);
          _Editor.ContainerControl = this;
          UpdateToolPanel();
        }
        else
          comboLanguageContext.Visibility = BarItemVisibility.Never;
        EditorChanged();
      }
    }

    #region handle tool panel
    int _DisableLanguageContextChangeTrigger;

    void UpdateToolPanel()
    {
      comboLanguageContext.Visibility = BarItemVisibility.Never;
      // The selector shows only for dynamic or controlled content, or when the editor forces it.
      // It also requires the context's Lang to be the any-language identifier while LangContext
      // differs from that identifier.
      if( Editor.EditorContext.ContentType == ItemContentType.DynamicContent ||
          Editor.EditorContext.ContentType == ItemContentType.ControlledContent ||
          Editor.ForceShowLanguageContextChangeTool )
      {
        if( Editor.EditorContext.Lang == EwUtils.LangAnyIdentifier )
        {
          if( Editor.EditorContext.LangContext != EwUtils.LangAnyIdentifier )
          {
            comboLanguageContext.Visibility = BarItemVisibility.Always;
            // Raising the counter makes comboLanguageContext_EditValueChanged ignore this
            // programmatic change. The finally block lowers it even if setting the value throws,
            // and a counter rather than a flag tolerates nested suppression.
            ++_DisableLanguageContextChangeTrigger;
            try
            {
              comboLanguageContext.EditValue = Editor.EditorContext.LangContext;
            }
            finally
            {
              --_DisableLanguageContextChangeTrigger;
            }
          }
        }
      }
    }
    #endregion

    void EditorChanged()
    {
      RefreshActions();
      if( Editor != null )
      {
        bar_FileText.Caption = Editor.EditorContext.EditTitle;
      }
      else
      {
        bar_FileText.Caption = string.Empty;
      }
    }

    void EditorIsModifiedChanged( object sender, PropertyChangedEventArgs e )
    {
      RefreshActions();
    }

    void RefreshActions()
    {
      // Save needs unsaved changes, while the two close actions only need an editor to be present.
      btn_Save.Enabled = Editor != null && Editor.IsModified;
      btn_SaveAndClose.Enabled = Editor != null;
      btn_Close.Enabled = Editor != null;
    }

    void btn_Save_ItemClick( object sender, ItemClickEventArgs e )
    {
      if( Editor != null )
        Editor.DataSave();
    }

    void btn_SaveAndClose_ItemClick( object sender, ItemClickEventArgs e )
    {
      if( Editor != null )
      {
        Editor.DataSave();
        EditorClose();
      }
    }

    void EditorClose()
    {
      if( Editor != null )
      {
        // Modal editors close directly, and the others go through EditorCloseWithQuery.
        if( ModalEditor )
          Editor.EditorClose();
        else
          Editor.EditorCloseWithQuery();
      }
    }

    void btn_Close_ItemClick( object sender, ItemClickEventArgs e )
    {
      EditorClose();
    }

    void comboLanguageContext_EditValueChanged( object sender, EventArgs e )
    {
      if( _DisableLanguageContextChangeTrigger == 0 && Editor != null )
      {
        // Convert.ToString turns a null selection into an empty string.
        Editor.EditorContext.LangContext = Convert.ToString(comboLanguageContext.EditValue);
      }
    }

    protected override void Dispose( bool disposing )
    {
      // The handler is removed before disposal. The current editor is disposed only when
      // disposing explicitly, not on the finalizer path where disposing is false.
      if( disposing && _Editor != null )
      {
        _Editor.IsModifiedChanged -= EditorIsModifiedChanged;
        _Editor.Dispose();
      }
      if( disposing && components != null )
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
