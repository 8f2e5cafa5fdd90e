/*
 * Hosts one editor control in a modal dialog. Execute creates the editor from the context's
 * control type, wraps it in a container, shows the dialog and disposes the editor in a finally
 * block. As IEditorsContainer it answers the hosted editor's callbacks. Save and close act only
 * for the active editor, and closing sets DialogResult OK to end ShowDialog. A request to open a
 * further editor throws.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Tortadex.Application;
using Zenrilin;

namespace EasyWeb.Client
{
[PluginForm(Singleton = true)]
public partial class ModalEditor : ExecuteFormBase, IEditorsContainer
  {    
  private EditorControlCustomBase _ActiveEditor;    
  private EditorControlContainer _EditorContainer;

  public ModalEditor()
    {
    InitializeComponent();
    }

  public override bool Execute(NamedParams aParams)
    {
    Boolean lWasExecuted = false;

    // Without an EditorContext nothing is shown and Execute returns false.
    IEditorContext lEditorContext = (IEditorContext)aParams["EditorContext"];
    if (lEditorContext != null)
      {
      lWasExecuted = true;
      try
        {
        CreateEditor(lEditorContext);
        this.ShowDialog();
        }
      finally
        {
        DisposeEditors();
        }
      }
    
    return lWasExecuted;
    }

  public override Boolean ExecuteFocus(NamedParams aParams)
    {
    this.Focus();
    return(true);
    }  

  private void CreateEditor(IEditorContext aEditorContext)
    {
    
    // EditorControlType must name a type with a public parameterless constructor that derives from
    // EditorControlCustomBase, or creation or the cast fails.
    _ActiveEditor = (EditorControlCustomBase)Activator.CreateInstance(aEditorContext.EditorControlType);
    _ActiveEditor.InitEditor(this, aEditorContext);

    EditorControlContainer lEditorControlContainer = new EditorControlContainer();
    lEditorControlContainer.ModalEditor = true;
    lEditorControlContainer.Editor = _ActiveEditor;

    this.Controls.Add(lEditorControlContainer);
    _EditorContainer = lEditorControlContainer;

    // Auto-sizing is turned on after the container is added, so the dialog fits the editor's size.
    this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
    this.AutoSize = true;
    
    _ActiveEditor.InitDone();

    this.Text = aEditorContext.EditTitle;
    }

  private void DisposeEditors()
    {
    // Either field may still be null if CreateEditor threw partway through.
    if (_ActiveEditor != null)
      {
      _ActiveEditor.Dispose();
      }
    if (_EditorContainer != null)
      {
      this.Controls.Remove(_EditorContainer);
      _EditorContainer.Dispose();
      _EditorContainer = null;
      }
    }

  IEditorControl IEditorsContainer.FindEditor(IEditorContext aEditorContext)
    {
    // Matching is by instance key, so a context for the same object returns the hosted editor.
    if (_ActiveEditor.EditorContext.EditorInstanceKey == aEditorContext.EditorInstanceKey)
      {
      return _ActiveEditor;
      }
    else
      {
      return null;
      }
    }

  void IEditorsContainer.ExecuteEditor(IEditorContext aEditorContext)
    {
    // A modal dialog holds just one editor, so any request to open another throws with the
    // localized text.
    throw new Exception(Exception_CantExecute);
    }

  void IEditorsContainer.EditorFocus(IEditorControl aEditor)
    {
    this.Focus();
    }

  void IEditorsContainer.EditorSave(IEditorControl aEditor)
    {
    if (aEditor == _ActiveEditor)
      {
      _ActiveEditor.DataSave();
      }
    }

  void IEditorsContainer.EditorClose(IEditorControl aEditor)
    {
    if (aEditor == _ActiveEditor)
      {
      // Setting DialogResult on a modal form closes it and lets ShowDialog return, after which
      // Execute disposes the editor.
      this.DialogResult = DialogResult.OK;
      }
    }
  
  protected override void Dispose(bool disposing)
    {
    // The editors are released only when disposing explicitly, not on the finalizer path.
    if (disposing)
      DisposeEditors();

    if (disposing && (components != null))
      {
      components.Dispose();
      }
    base.Dispose(disposing);
    }
  }
}
