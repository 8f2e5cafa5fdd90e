/*
 * Base tag handler that offers CSS class choices in the context menu and applies them, plus static
 * helpers that set or remove element attributes and then notify the editor. Each menu entry
 * carries a TagActionContext holding the action name and chosen class, which DoTagAction reads
 * back; unknown actions go to the base class.
 */
using System;
using System.Collections.Generic;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor.TagFunctions
{
  public class TagStyled : TagFcnInfo
  {
    public static string DesignBorderStyle = "1px dashed lightgrey";

    public override void BuildTagMenuItems(PopupMenuItems aMenuItems, IHTMLElement aElement, IHtmlContentEditor aEditor)
    {
      base.BuildTagMenuItems(aMenuItems, aElement, aEditor);
      // In inline-styles-only mode no class entries are offered, though the base entries remain.
      if (aEditor.InlineStylesOnly) return;

      // The empty class string marks the entry that clears the class.
      aMenuItems.CreateItem(Properties.Resources.TagStyled_Undefined, new OnPopupItemActionHandler(this.pi_OnActionExecute), new TagActionContext("set_style_class", aElement, aEditor, string.Empty));

      string[] r = aEditor.EditHtmlStyles.GetStylesForTag(TagName);
      foreach (string s in r)
        aMenuItems.CreateItem(string.Format(Properties.Resources.TagStyled_List, s), new OnPopupItemActionHandler(this.pi_OnActionExecute), new TagActionContext("set_style_class", aElement, aEditor, s));
    }

    public override void DoTagAction(TagActionContext aContext)
    {
      switch (aContext.Action)
      {
        case "set_style_class":
          if (aContext.Element != null)
          {
            // An empty class name removes the class attribute instead of leaving class="".
            if (Convert.ToString(aContext.Data) == string.Empty)
            {
              aContext.Element.className = null;
              aContext.Element.RemoveAttribute("class", 0);
            }
            else
              aContext.Element.className = Convert.ToString(aContext.Data);
            aContext.NotifyContentChanged();
          }
          break;
        default:
          base.DoTagAction(aContext);
          break;
      }
    }

    /// <summary>
    /// Design borders are cleared before the action runs and set again afterwards, so the action
    /// sees the element without them.
    /// </summary>
    public void TagActionHandleDesignBorders(TagActionContext aContext, Action<TagActionContext> aBaseAction)
    {
      IHTMLElement2 aElem = aContext.Element as IHTMLElement2;
      aContext.Editor.ClearDesignBorders(aElem);
      aBaseAction(aContext);
      aContext.Editor.SetDesignBorders(aElem, null);
    }

    public static string GetAttributeString(Zenrilin.Windows.Forms.Html.HtmlEditor.IHTMLElement element, string name)
    {
      return element.GetAttribute(name, 0)?.ToString();
    }

    public static void SetAttributes(
      IHtmlContentEditor editor,
      IHTMLElement element, 
      IEnumerable<KeyValuePair<string, object>> attributes)
    {
      foreach (var item in attributes)
      {
        // A null value removes the attribute; the editor is notified once after the whole loop.
        if (item.Value == null)
          element.RemoveAttribute(item.Key, 0);
        else
          element.SetAttribute(item.Key, item.Value, 0);
      }
      editor.NotifyContentChanged();
    }

    public static void SetAttribute(IHtmlContentEditor editor, IHTMLElement element, string name, object value)
    {
      if (value == null)
        element.RemoveAttribute(name, 0);
      else
        element.SetAttribute(name, value, 0);
      editor.NotifyContentChanged();
    }
  }
}
