/*
 * Generic handler for simple formatting and heading tags that adds a remove-tag menu entry after
 * its base's style-class entries, and unwraps the element while keeping its contents when that
 * entry is chosen.
 */
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor.TagFunctions
{
  public class TagSimpleStylePair: TagStyled
  {
    public TagSimpleStylePair(string aTagName)
    {
      TagName = aTagName;
      HasCommands = true;
    }

    public override void BuildTagMenuItems(PopupMenuItems aMenuItems, IHTMLElement aElement, IHtmlContentEditor aEditor)
    {
      base.BuildTagMenuItems(aMenuItems, aElement, aEditor);
      PopupMenuItem pi = aMenuItems.CreateItem(Properties.Resources.TagSimpleStylePair_Remove, Icons.ActionImages.Delete);
      pi.Tag = new TagActionContext("remove_tag", aElement, aEditor);
      pi.OnExecute += new OnPopupItemActionHandler(pi_OnActionExecute);
    }

    public override void DoTagAction(TagActionContext aContext)
    {
      switch (aContext.Action)
      {
        case "remove_tag":
          if (aContext.Element != null)
          {
            // Replacing outerHTML with innerHTML unwraps the element: <b>x</b> becomes x, with any
            // children left in place.
            aContext.Element.outerHTML = aContext.Element.innerHTML;
            aContext.NotifyContentChanged();
          }
          break;
        default:
          base.DoTagAction(aContext);
          break;
      }
    }
  }
}
