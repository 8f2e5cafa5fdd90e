using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor.TagFunctions
{
  /// <summary>
  /// One tag action to run: its name, the element, the editor that holds the element and an
  /// optional value (for example the style class to set).
  /// </summary>
  public class TagActionContext
  {
    public TagActionContext(string aAction, IHTMLElement aElement, IHtmlContentEditor aEditor, object aData = null)
    {
      Action = aAction;
      Element = aElement;
      Editor = aEditor;
      Data = aData;
    }

    public string Action { get; private set; }
    public IHTMLElement Element { get; private set; }
    public IHtmlContentEditor Editor { get; private set; }
    public object Data { get; private set; }

    public void NotifyContentChanged()
    {
      if (Editor != null)
        Editor.NotifyContentChanged();
    }
  }
}
