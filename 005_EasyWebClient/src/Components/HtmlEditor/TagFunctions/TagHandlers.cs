using System;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;

namespace EasyWeb.Client.Components.HtmlEditor.TagFunctions
{
  /// <summary>
  /// Links: the style classes for "a", the address in the tooltip, and removing the link while
  /// keeping its text.
  /// </summary>
  public class Tag_a : TagSimpleStylePair
  {
    public Tag_a() : base("a") { }

    public override string GetToolTip(IHTMLElement aElement)
    {
      string r = base.GetToolTip(aElement);
      string href = TagStyled.GetAttributeString(aElement, "href");
      if (!string.IsNullOrEmpty(href)) r += Environment.NewLine + href;
      return r;
    }
  }

  /// <summary>
  /// Inline wrappers that can be removed, keeping their content.
  /// </summary>
  public class Tag_span : TagSimpleStylePair
  {
    public Tag_span() : base("span") { }
  }

  public class Tag_font : TagSimpleStylePair
  {
    public Tag_font() : base("font") { }
  }

  /// <summary>
  /// Block elements offer the style classes of their tag.
  /// </summary>
  public class Tag_div : TagStyled
  {
    public Tag_div() { TagName = "div"; HasCommands = true; }
  }

  public class Tag_p : TagStyled
  {
    public Tag_p() { TagName = "p"; HasCommands = true; }
  }

  public class Tag_ul : TagStyled
  {
    public Tag_ul() { TagName = "ul"; HasCommands = true; }
  }

  public class Tag_ol : TagStyled
  {
    public Tag_ol() { TagName = "ol"; HasCommands = true; }
  }

  public class Tag_dl : TagStyled
  {
    public Tag_dl() { TagName = "dl"; HasCommands = true; }
  }

  public class Tag_li : TagStyled
  {
    public Tag_li() { TagName = "li"; HasCommands = true; }
  }

  public class Tag_dt : TagStyled
  {
    public Tag_dt() { TagName = "dt"; HasCommands = true; }
  }

  public class Tag_dd : TagStyled
  {
    public Tag_dd() { TagName = "dd"; HasCommands = true; }
  }

  /// <summary>
  /// Table parts carry the editor's design borders; these are taken off while a class is set, so
  /// they do not end up in the stored markup, and put back afterwards.
  /// </summary>
  public class TagTablePart : TagStyled
  {
    public TagTablePart(string aTagName) { TagName = aTagName; HasCommands = true; }

    public override void DoTagAction(TagActionContext aContext)
    {
      TagActionHandleDesignBorders(aContext, base.DoTagAction);
    }
  }

  public class Tag_table : TagTablePart
  {
    public Tag_table() : base("table") { }
  }

  public class Tag_tr : TagTablePart
  {
    public Tag_tr() : base("tr") { }
  }

  public class Tag_th : TagTablePart
  {
    public Tag_th() : base("th") { }
  }

  public class Tag_td : TagTablePart
  {
    public Tag_td() : base("td") { }
  }

  /// <summary>
  /// Images and embedded frames show their source (and an image its alternative text) in the
  /// tooltip.
  /// </summary>
  public class Tag_img : TagStyled
  {
    public Tag_img() { TagName = "img"; HasCommands = true; }

    public override string GetToolTip(IHTMLElement aElement)
    {
      string r = base.GetToolTip(aElement);
      string src = TagStyled.GetAttributeString(aElement, "src");
      if (!string.IsNullOrEmpty(src)) r += Environment.NewLine + src;
      string alt = TagStyled.GetAttributeString(aElement, "alt");
      if (!string.IsNullOrEmpty(alt)) r += Environment.NewLine + alt;
      return r;
    }
  }

  public class Tag_iframe : TagStyled
  {
    public Tag_iframe() { TagName = "iframe"; HasCommands = true; }

    public override string GetToolTip(IHTMLElement aElement)
    {
      string r = base.GetToolTip(aElement);
      string src = TagStyled.GetAttributeString(aElement, "src");
      if (!string.IsNullOrEmpty(src)) r += Environment.NewLine + src;
      return r;
    }
  }
}
