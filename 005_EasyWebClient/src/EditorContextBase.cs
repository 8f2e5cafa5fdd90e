/*
 * Supplies defaults shared by editor contexts: an empty language context, the global work tab
 * execute type, static content and the language "*". It also declares the language-changed event,
 * which subclasses raise through DoLanguageContextChanged.
 */
using System;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
  public abstract class EditorContextBase : IEditorContext
  {
    #region fields
    Type _EditorControlType;
    #endregion

    #region properties
    public string LangContext { get; set; }

    public abstract string EditTitle { get; }
    #endregion

    #region constructors
    protected EditorContextBase()
    {
      LangContext = String.Empty;
      ExecuteType = EditorExecuteType.GlobalWorkTab;
      ContentType = ItemContentType.StaticContent;
    }
    #endregion

    #region IEditorContext Members

    public event LanguageContextChangedHandler LanguageContextChanged;
    #endregion

    protected void DoLanguageContextChanged( VersionEditContext aSender )
    {
      // With no subscribers, the change notification is simply dropped.
      if( LanguageContextChanged != null )
        LanguageContextChanged(aSender);
    }

    public Type EditorControlType
    {
      get { return _EditorControlType; }
      protected set
      {
          // Only EditorControlCustomBase or types derived from it are accepted. IsAssignableFrom
          // returns false for null, so null is rejected as well.
          if (!typeof(EditorControlCustomBase).IsAssignableFrom(value))
              throw new Exception(Properties.Resources.Exception_EditorContextBase_EditorControlType);
          _EditorControlType = value;
      }
    }

    public abstract string EditorInstanceKey { get; }

    public IEditorsContainer EditorsContainer { get; set; }

    public EditorControlCustomBase EditorControl { get; set; }

    public EditorExecuteType ExecuteType { get; protected set; }

    public ItemContentType ContentType { get; protected set; }

    public virtual string Lang
    {
      get { return "*"; }
    }
  }
}
