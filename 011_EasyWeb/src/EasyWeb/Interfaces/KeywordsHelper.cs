/*
 * Turns free text into comma-separated keyword lists, either by splitting on punctuation or by
 * extracting words under optional count and length limits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace EasyWeb.Interfaces
{
  public static class KeywordsHelper
  {

    public static string CorrectKeywordsText(string aText)
    {
      // For example "a; b/ ,c" gives "a,b,c"; pieces that are empty or only whitespace are
      // dropped.
      var items = aText.Split(new[] { ';', ',', ':', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
      var keywordsItems = new List<string>();
      foreach (var kwItem in items)
      {
        var kw = kwItem.Trim();
        if (!string.IsNullOrEmpty(kw))
        {
          keywordsItems.Add(kw);
        }
      }
      return string.Join(",", keywordsItems.ToArray());
    }

    /// <summary>
    /// Words are runs of letters or digits; words shorter than three characters are skipped and the
    /// rest are lowercased. Each kept word counts its length plus one for the separator, and a
    /// limit of zero means unlimited. Once a limit would be exceeded, scanning stops.
    /// </summary>
    internal static string[] CorrectKeywordsTextForHtmlArrayInternal(string aText, int aMaxWords, int aMaxLength)
    {
      var keyWords = new List<string>();
      var sb = new StringBuilder();
      var cntChars = 0;
      var cntWords = 0;
      Func<bool> addCurrentWord = () =>
        {
          if (sb.Length >= 3)
          {
            if (aMaxLength > 0 && cntChars + sb.Length + 1 > aMaxLength) 
            {
              return true;
            }
            if (aMaxWords > 0 && cntWords >= aMaxWords) 
            {
              return true;
            }
            keyWords.Add(sb.ToString().ToLower());
            cntChars += sb.Length + 1;
            cntWords++;
          }
          return false;
        };
      foreach (var c in aText)
      {
        if (char.IsLetterOrDigit(c))
        {
          sb.Append(c);
        } else
        {
          if (addCurrentWord())
          {
            break;
          }
          sb.Length = 0;
        }
      }
      // Flushes the last word when the text does not end in a separator; after a break it rechecks
      // the same limits and adds nothing.
      addCurrentWord();
      return keyWords.ToArray();
    }

    public static string CorrectKeywordsTextForHtml(string aText)
    {
      var keyWords = CorrectKeywordsTextForHtmlArrayInternal(aText, 0, 0);
      return string.Join(",", keyWords);
    }

    public static string GetKeywordsFromTextStdByOrder(string aText)
    {
      var keyWords = CorrectKeywordsTextForHtmlArrayInternal(aText, 10, 0);
      return string.Join(",", keyWords);
    }


  }
}
