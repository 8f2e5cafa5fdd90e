/*
 * Turns slash- or backslash-separated menu path text into arrays of path nodes, each carrying a
 * name plus an optional identifier, priority, position index and collapsed flag. ParsePathNodes
 * splits the path, and an optional parallel properties path, into segments. It takes bracketed
 * properties off each segment and passes them to ParseItemProperties, which reads marker
 * characters. The two path item classes reparse their strings on every GetPathNodes call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zenrilin.MenuTree
{
  public static class MenuTreeItemTextPathParserHelper
  {
    enum ParseItemPropertiesPart
    {
      Identifier,
      Priority,
      PosIndex,
      Collapsed
    }

    /// <summary>
    /// The text before the first marker is the identifier; '#' starts a position index, '^' a
    /// priority and '@' the collapsed flag. For "file#3^10@" the identifier is "file", posIndex 3,
    /// priority 10 and collapsed true.
    /// </summary>
    static bool ParseItemProperties(string pathItemProperties, out int priority, out int posIndex, out string identifier, out bool collapsed)
    {
      int tmpPriority = 100;
      int tmpPosIndex = 100;
      bool tmpCollapsed = false;
      string tmpIdentifier = null;
      bool defaultAttributes = true;

      if (!string.IsNullOrEmpty(pathItemProperties))
      {
        StringBuilder sb = new StringBuilder();

        ParseItemPropertiesPart part = ParseItemPropertiesPart.Identifier;

        // Stores the buffered text into the value picked by the current part, then clears the
        // buffer. An empty number, as in "x#^1", makes Convert.ToInt32 throw FormatException.
        Action AppendToPropertyPart = () =>
        {
          switch (part)
          {
            case ParseItemPropertiesPart.Identifier:
              tmpIdentifier = sb.ToString();
              break;
            case ParseItemPropertiesPart.Priority:
              tmpPriority = Convert.ToInt32(sb.ToString());
              defaultAttributes = false;
              break;
            case ParseItemPropertiesPart.PosIndex:
              tmpPosIndex = Convert.ToInt32(sb.ToString());
              defaultAttributes = false;
              break;
            // Only the marker's presence counts; any text after '@' is ignored.
            case ParseItemPropertiesPart.Collapsed:
              tmpCollapsed = true;
              defaultAttributes = false;
              break;
          }
          sb.Length = 0;
        };

        foreach (char cn in pathItemProperties)
        {
          if (cn == '#')
          {
            AppendToPropertyPart();
            part = ParseItemPropertiesPart.PosIndex;
            continue;
          }
          if (cn == '^')
          {
            AppendToPropertyPart();
            part = ParseItemPropertiesPart.Priority;
            continue;
          }
          if (cn == '@')
          {
            AppendToPropertyPart();
            part = ParseItemPropertiesPart.Collapsed;
            continue;
          }
          sb.Append(cn);
        }

        // Flushes the last segment, so a trailing '@' still sets collapsed.
        AppendToPropertyPart();
      }

      priority = tmpPriority;
      posIndex = tmpPosIndex;
      identifier = tmpIdentifier;
      collapsed = tmpCollapsed;

      // True only if a priority, position or collapsed marker appeared; an identifier alone leaves
      // it false.
      return !defaultAttributes;
    }

    public static TPathNode[] ParsePathNodes<TPathNode>(string path, string pathProperties = null) where TPathNode : MenuTreePathNode, new()
    {
      string[] pPaths = null;

      if (!string.IsNullOrEmpty(pathProperties))
        pPaths = pathProperties.Split('/', '\\');

      string[] paths = path.Split('/', '\\');

      // Segments are matched by index, so the counts must be equal.
      if (pPaths != null && pPaths.Length != paths.Length)
        throw new ZenrilinException("Path items and PathProperties has to have same path nodes count!");

      List<TPathNode> pathItems = new List<TPathNode>();

      for (int i = 0; i < paths.Length; i++)
      {
        string pathItem = paths[i];

        string pProperties = null;
        if (pPaths != null)
        {
          pProperties = pPaths[i];
          // Brackets are optional here: "[a#2]" becomes "a#2", and without a closing ']' the whole
          // segment is kept.
          if (pProperties != null && pProperties.StartsWith("["))
          {
            int ix = pProperties.IndexOf(']');
            if (ix != -1)
            {
              pProperties = pProperties.Substring(1, ix - 1);
            }
          }
        }

        string text = null;
        // Inline properties override those from pathProperties. "[open^5]Open" gives properties
        // "open^5" and text "Open", while a segment starting with "[[" is kept as literal text.
        if (pathItem.StartsWith("[") && !pathItem.StartsWith("[["))
        {
          int ix = pathItem.IndexOf(']');
          if (ix != -1)
          {
            pProperties = pathItem.Substring(1, ix - 1);
            text = pathItem.Substring(ix + 1);
          }
        }
        if (text == null)
          text = pathItem;

        int priority;
        int posIndex;
        string identifier;
        bool collapsed;

        // An empty segment with no markers, such as the middle of "File//Exit", gets priority 0
        // instead of 100.
        if (!ParseItemProperties(pProperties, out priority, out posIndex, out identifier, out collapsed) && string.IsNullOrEmpty(text))
          priority = 0;


        var resultItem = new TPathNode()
        {
          Name = text,
          Priority = priority,
          PosIndex = posIndex,
          Identifier = identifier,
          Collapsed = collapsed
        };

        pathItems.Add(resultItem);
      }

      return pathItems.ToArray();
    }
  }

  public abstract class MenuTreeItemTextPathBase<TPathNode> : IMenuTreeItem<TPathNode>, IMenuTreeItem where TPathNode : MenuTreePathNode
  {
    public abstract TPathNode[] GetPathNodes();
  }

  public class MenuTreeItemTextPath<TPathNode> : MenuTreeItemTextPathBase<TPathNode> where TPathNode : MenuTreePathNode, new()
  {
    public string Path { get; set; }

    public override TPathNode[] GetPathNodes()
    {
      // Builds a new array on each call; a null Path makes Split throw.
      return MenuTreeItemTextPathParserHelper.ParsePathNodes<TPathNode>(Path);    
    }
  }

  public class MenuTreeItemTextPathMultiLang<TPathNode> : MenuTreeItemTextPathBase<TPathNode> where TPathNode : MenuTreePathNode, new()
  {
    /// <summary>
    /// Holds one property segment per Path segment, e.g. "[file]/[open#2]" for Path "File/Open".
    /// </summary>
    public string PathProperties { get; set; }
    public string Path { get; set; }

    public override TPathNode[] GetPathNodes()
    {
      return MenuTreeItemTextPathParserHelper.ParsePathNodes<TPathNode>(Path, PathProperties);
    }
  }
}
