using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor.TagFunctions
{
  /// <summary>
  /// Base of the per-tag handlers in TagFunctions: the tag name it is registered under, its tooltip
  /// in the element path, its menu items and the actions those items run. The base offers no
  /// items and knows no action.
  /// </summary>
  public class TagFcnInfo
  {
    public string TagName { get; protected set; }

    /// <summary>
    /// True when BuildTagMenuItems offers items, so the element path shows a drop-down for the tag.
    /// </summary>
    public bool HasCommands { get; protected set; }

    /// <summary>
    /// The tag in angle brackets, followed by its class and inline styles when it has any.
    /// </summary>
    public virtual string GetToolTip(IHTMLElement aElement)
    {
      string r = "<" + aElement.tagName.ToLowerInvariant() + ">";
      string s = TagFunctions.GetStyleInfoText(aElement);
      if (s.Length > 0) r += System.Environment.NewLine + s;
      return r;
    }

    public virtual void BuildTagMenuItems(PopupMenuItems aMenuItems, IHTMLElement aElement, IHtmlContentEditor aEditor)
    {
    }

    public void DoTagAction(string aFunction, IHTMLElement aElement, IHtmlContentEditor aEditor)
    {
      DoTagAction(new TagActionContext(aFunction, aElement, aEditor));
    }

    /// <summary>
    /// Unknown actions are ignored.
    /// </summary>
    public virtual void DoTagAction(TagActionContext aContext)
    {
    }

    /// <summary>
    /// Handler for the menu items built here; each item carries its TagActionContext in Tag.
    /// </summary>
    protected void pi_OnActionExecute(IPopupMenuItem aPopupMenuItem)
    {
      TagActionContext context = aPopupMenuItem.Tag as TagActionContext;
      if (context != null)
        DoTagAction(context);
    }
  }
}
