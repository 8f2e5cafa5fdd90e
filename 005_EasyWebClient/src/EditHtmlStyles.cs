/*
 * Keeps named HTML styles, each tied to a set of tag names, and answers which style names apply to
 * a tag. LoadStyles runs get_styles_xml for the version, or else for the item, given by the GUID
 * properties. It hands any returned xml to LoadFromXml, which rebuilds the list from item elements
 * under a styles root.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Zenrilin.Xml;
using EasyWeb.Client.Properties;
using Tortadex.Application;

namespace EasyWeb.Client
{
  public class EditHtmlStyles
  {
    #region class HtmlStyleInfo
    public class HtmlStyleInfo
    {
      #region fields
      /// <summary>
      /// Only the keys matter. They compare case-insensitively, so repeated tags collapse into one
      /// entry.
      /// </summary>
      readonly Dictionary<string, string> _Tags = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      #endregion

      #region properties
      public string Name { get; private set; }
      #endregion

      #region constructors
      public HtmlStyleInfo( string aName )
      {
        Name = aName;
      }

      public HtmlStyleInfo( string aName, string aTag ) : this(aName)
      {
        _Tags[aTag] = String.Empty;
      }

      public HtmlStyleInfo( string aName, string[] aTags ) : this(aName)
      {
        foreach(string tag in aTags)
          _Tags[tag] = String.Empty;
      }

      public HtmlStyleInfo( XElement aXElement )
      {
        Name = aXElement.GetAttribute("name", false);
        // The tags attribute is split on commas and each part is lowercased and trimmed, so "P,
        // Div" gives "p" and "div". The other constructors store tags as given, untrimmed.
        string[] tags = aXElement.GetAttribute("tags", false).Split(',');
        foreach( string ltag in tags.Select((t) => { return t.ToLowerInvariant().Trim(); }) )
          _Tags[ltag] = String.Empty;
      }
      #endregion

      #region methods
      public bool ContainsTag( string aTagName )
      {
        return _Tags.ContainsKey(aTagName);
      }
      #endregion
    }
    #endregion

    #region fields
    readonly List<HtmlStyleInfo> _Styles = new List<HtmlStyleInfo>();
    Guid _GuidItem = Guid.Empty;
    Guid _GuidVersion = Guid.Empty;
    #endregion;

    #region properties
    public Guid GuidItem
    {
      get { return _GuidItem; }
      set { _GuidItem = value; }
    }

    public Guid GuidVersion
    {
      get { return _GuidVersion; }
      set { _GuidVersion = value; }
    }

    public string StyleReference
    {
      get { return GuidItem == Guid.Empty ? String.Empty : GuidItem.ToString(); }
      set
      {
        // A value the Guid constructor rejects, whether null or malformed, resets the reference to
        // Guid.Empty instead of throwing.
        try { _GuidItem = new Guid(value); }
        catch { _GuidItem = Guid.Empty; }
      }
    }
    #endregion

    #region methods
    public void AddStyleItem( HtmlStyleInfo aInfo )
    {
      _Styles.Add(aInfo);
    }

    public string[] GetStylesForTag( string aTagName )
    {
      List<string> res = new List<string>();
      foreach( HtmlStyleInfo si in _Styles )
      {
        // Results follow insertion order, and two styles with the same name that both carry the
        // tag each add it.
        if( si.ContainsTag(aTagName) )
          res.Add(si.Name);
      }
      return res.ToArray();
    }

    public void LoadFromXml( string aXml )
    {
      // Because the list is cleared before parsing, a parse error leaves it empty.
      _Styles.Clear();
      XDocument xml = XDocument.Parse(aXml);
      foreach( XElement ele in xml.Elements("styles").Elements("item") )
      {
        HtmlStyleInfo hsi = new HtmlStyleInfo(ele);
        AddStyleItem(hsi);
      }
    }

    public void LoadStyles()
    {
      // Clearing first means that with neither GUID set, or with no xml returned, no styles remain
      // loaded. A version GUID wins over an item GUID.
      _Styles.Clear();
      try
      {
        Centaur.Data.Params par;
        if( GuidVersion != System.Guid.Empty )
        {
          par = Project.Instance.VersionExecuteFunction(GuidVersion, "get_styles_xml", new Centaur.Data.Params());
        }
        else if( GuidItem != Guid.Empty )
        {
          par = Project.Instance.ItemExecuteFunction(GuidItem, "get_styles_xml", new Centaur.Data.Params());
        }
        else
          return;
        if( par.ContainsAndNotNullOrEmpty("xml") )
        {
          LoadFromXml(Convert.ToString(par["xml"]));
        }
      }
      catch( Exception exp )
      {
        string description = Properties.Resources.EditHtmlStyles_LoadSelectedStyle_Exception_Description;
        // Admins get a dialog from ShowExceptionBox in place of an exception, while other users
        // get a new exception that wraps the original.
        if( PermsHelper.UserLevelAdmin )
          ErrorHandlingManager.ShowExceptionBox(description, exp);
        else
        {
          throw new Exception(description + Environment.NewLine, exp);
        }
      }
    }
    #endregion
  }
}
