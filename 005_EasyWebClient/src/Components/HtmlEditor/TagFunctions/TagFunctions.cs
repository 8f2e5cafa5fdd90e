/*
 * Keeps a static registry of per-tag handler objects, keyed by lowercase tag name, and routes
 * tooltip, context-menu and action requests for an HTML element to the handler for its tag. The
 * static constructor fills the registry before any lookup, and every lookup lowercases the name,
 * so tag case does not matter. A null element or a tag without a handler yields an empty string or
 * no action. GetStyleInfoText builds a readable summary of an element's class and inline CSS.
 */
using System;
using System.Collections.Generic;
using System.Text;
using EasyWeb.Client.Components.HtmlEditor.TagFunctions;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor.TagFunctions
{
  public static class TagFunctions
  {
    /// <summary>
    /// Written only by the static constructor, so after type initialization every caller reads the
    /// same fixed set.
    /// </summary>
    private static readonly Dictionary<string, TagFcnInfo> _Tags = new Dictionary<string, TagFcnInfo>();

    /// <summary>
    /// Simple inline and heading tags share one generic handler; links, tables, lists, images,
    /// frames and block tags get their own handler classes.
    /// </summary>
    static TagFunctions()
    {
      TagInfoRegister(new TagSimpleStylePair("u"));
      TagInfoRegister(new TagSimpleStylePair("i"));
      TagInfoRegister(new TagSimpleStylePair("em"));
      TagInfoRegister(new TagSimpleStylePair("strong"));
      TagInfoRegister(new TagSimpleStylePair("b"));
      TagInfoRegister(new TagSimpleStylePair("strike"));
      TagInfoRegister(new TagSimpleStylePair("sup"));
      TagInfoRegister(new TagSimpleStylePair("sub"));
      TagInfoRegister(new TagSimpleStylePair("h1"));
      TagInfoRegister(new TagSimpleStylePair("h2"));
      TagInfoRegister(new TagSimpleStylePair("h3"));
      TagInfoRegister(new TagSimpleStylePair("h4"));
      TagInfoRegister(new TagSimpleStylePair("h5"));
      TagInfoRegister(new TagSimpleStylePair("h6"));
      TagInfoRegister(new Tag_a());
      TagInfoRegister(new Tag_div());
      TagInfoRegister(new Tag_p());
      TagInfoRegister(new Tag_span());
      TagInfoRegister(new Tag_table());
      TagInfoRegister(new Tag_th());
      TagInfoRegister(new Tag_td());
      TagInfoRegister(new Tag_tr());
      TagInfoRegister(new Tag_font());
      TagInfoRegister(new Tag_img());
      TagInfoRegister(new Tag_ul());
      TagInfoRegister(new Tag_ol());
      TagInfoRegister(new Tag_dl());
      TagInfoRegister(new Tag_li());
      TagInfoRegister(new Tag_dt());
      TagInfoRegister(new Tag_dd());
      TagInfoRegister(new Tag_iframe());
    }

    private static void TagInfoRegister(TagFcnInfo aTagInfo)
    {
      // Indexer assignment means a second handler with the same lowercase name replaces the first
      // instead of throwing.
      _Tags[aTagInfo.TagName.ToLowerInvariant()] = aTagInfo;
    }

    public static bool TagExists(string aTag)
    {
      return _Tags.ContainsKey(aTag.ToLowerInvariant());
    }

    public static TagFcnInfo GetTagInfo(string aTag)
    {
      TagFcnInfo r;
      // TryGetValue leaves r null on a miss, so callers must null-check the result.
      _Tags.TryGetValue(aTag.ToLowerInvariant(), out r);
      return r;
    }

    public static string GetToolTipOfTag(IHTMLElement aElement)
    {
      if (aElement == null)
        return string.Empty;

      TagFcnInfo t = GetTagInfo(aElement.tagName); 
      if (t != null)
        return t.GetToolTip(aElement);

      return string.Empty;
    }

    public static void BuildTagMenuItems(PopupMenuItems aMenuItems, IHTMLElement aElement, IHtmlContentEditor aEditor)
    {
      if (aElement == null)
        return;

      TagFcnInfo t = GetTagInfo(aElement.tagName);
      if (t != null)
        t.BuildTagMenuItems(aMenuItems, aElement, aEditor);
    }

    public static string GetStyleInfoText(IHTMLElement aElement)
    {
      if (aElement == null)
        return string.Empty;
      StringBuilder r = new StringBuilder();

      string s = Convert.ToString(aElement.className).Trim();
      if (s != string.Empty)
      {
        if (r.Length > 0) r.AppendLine();
        r.AppendFormat(Properties.Resources.TagFunctions_Style, s);
        r.AppendLine();
      }

      if (aElement.style != null)
      {
        s = Convert.ToString(aElement.style.GetCssText());
        if (s.Trim() != string.Empty)
        {
          if (r.Length > 0) r.AppendLine();
          // Each declaration becomes its own lowercased, indented line, e.g. "COLOR: red; WIDTH:
          // 10px" gives "   color: red" and "    width: 10px", the second keeping its leading
          // space.
          var aArr = s.Split(';');
          r.AppendLine(Properties.Resources.TagFunctions_SlyleList);
          foreach (var item in aArr)
            r.AppendLine("   " + item.ToLower());
        }
      }

      // TrimEnd drops the newline left by the last AppendLine and any blank item from a trailing
      // semicolon.
      return r.ToString().TrimEnd();
    }

    public static bool TagHasCommands(string aTagName)
    {
      TagFcnInfo t = GetTagInfo(aTagName);
      return (t != null ? t.HasCommands : false);
    }

    public static void DoTagAction(string aFunction, IHTMLElement aElement, HtmlEditorExplorerControl aEditor)
    {
      if (aElement == null) return;
      TagFcnInfo t = GetTagInfo(aElement.tagName);
      if (t != null)
        t.DoTagAction(aFunction, aElement, (IHtmlContentEditor)aEditor);
    }
  }
}
