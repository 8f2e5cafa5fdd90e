/*
 * Converts edit links between their stored protocol form and the HTTP form the editor shows.
 * Toward the editor, each identifier matched by the shared regex is rebuilt with the current
 * language context and timestamp, and then protocol prefixes are swapped for the project root path
 * plus ew/. The way back reverses the path swap first and then strips what was added. Set
 * LanugageContext and TimeStamp before translating toward the editor.
 */
using System;
using System.Text.RegularExpressions;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
  public class EditLinksTranslator
  {
    public DateTime TimeStamp { get; set; }

    string _LanguageContext;

    public string LanugageContext
    {
      get { return _LanguageContext; }
      set
      {
        // Only two-letter codes are accepted, and they are stored lowercased, so "DE" becomes
        // "de".
        if( value.Length != 2 )
          throw new EasyWebClientException(Properties.Resources.Exception_EditLinksTranslator_LanugageContext);
        _LanguageContext = value.ToLowerInvariant();
      }
    }

    public EditLinksTranslator()
    {
      _LanguageContext = String.Empty;
      TimeStamp = DateTime.MinValue;
    }

    public string TranslateUrlToGuiEdit(string aText)
    {
        return TranslateHtmlToGuiEdit(aText);
    }

    public string TranslateHtmlToGuiEdit( string aText )
    {
      if( Project.Instance == null )
        return aText;
      // Links are rewritten before the prefixes are replaced because the regex only matches text
      // that still begins with a protocol prefix.
      return TranslateLinksToGuiEdit(aText).Replace(EwUrlUtils.EwProtocolPrefix, Project.Instance.ProjectHttpRootPath + "ew/").Replace(EwUrlUtils.EwProtocolPrefixOld, Project.Instance.ProjectHttpRootPath + "ew/");
    }

    public string TranslateLinksToGuiEdit(string aText)
    {
      return _RegExEwUrls.Replace(aText, MatchReplaceUrlsToGuiEdit);
    }

    string MatchReplaceUrlsToGuiEdit(Match aMatch)
    {
      try
      {
        string identifierString = aMatch.Groups["identifier"].Value;
        EwUrlIdentifier ewui = new EwUrlIdentifier(identifierString);
        // A language filled in from the context is flagged as temporary, so
        // MatchReplaceUrlsFromGuiEdit can clear it again.
        if (ewui.Lang == String.Empty)
        {
            ewui.Lang = LanugageContext;
            ewui.LangTemp = true;
        }
        ewui.TimeStamp = TimeStamp;
            return EwUrlUtils.GetEwUrl(ewui);
      }
      catch
      {
          // An identifier that fails to parse or rebuild is left exactly as matched.
          return aMatch.Value;
      }
    }

        public string TranslateUrlFromGuiEdit(string aText)
        {
            return TranslateHtmlFromGuiEdit(aText);
        }

    public string TranslateHtmlFromGuiEdit( string aText )
    {
      if( Project.Instance == null )
        return aText;
      // Turning the HTTP path back into the protocol prefix first is what lets the regex find
      // these links.
      string res = aText.Replace(Project.Instance.ProjectHttpRootPath + "ew/", EwUrlUtils.EwProtocolPrefix);
      res = TranslateLinksFromGuiEdit(res);
      return res;
    }

    public string TranslateLinksFromGuiEdit( string aText )
    {
      return _RegExEwUrls.Replace(aText, MatchReplaceUrlsFromGuiEdit);
    }

    string MatchReplaceUrlsFromGuiEdit(Match aMatch)
    {
      try
      {
        string identifierString = aMatch.Groups["identifier"].Value;
        EwUrlIdentifier ewui = new EwUrlIdentifier(identifierString);
        if (ewui.LangTemp)
        {
          ewui.Lang = string.Empty;
          ewui.LangTemp = false;
        }
        // This undoes the timestamp set on the way toward the editor.
        ewui.TimeStamp = DateTime.MinValue;
        return "ew://" + ewui;
      }
      catch
      {
        return aMatch.Value;
      }
    }

    /// <summary>
    /// The prefix strings are inserted into the pattern as they are, and the identifier group takes
    /// word characters, dots and hyphens.
    /// </summary>
    static readonly Regex _RegExEwUrls = new Regex(@"(" + EwUrlUtils.EwProtocolPrefix + "|" + EwUrlUtils.EwProtocolPrefixOld + @")(?<identifier>[\w.-]+)", RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant);

  }
}
