/*
 * Represents one site map entry, built from a database row as read-only data plus an Enabled flag
 * that can change later. Each node keeps a reference to its owning SiteMap, which resolves Parent
 * by id on demand. Child links are added afterwards by SiteMap.LoadFull through AddSubNode, once
 * all nodes exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Data;

namespace EasyWeb.Client.SiteMap
{
  public class SiteMapNode : ISiteMapNode
  {
    readonly SiteMap _SiteMap;
    readonly Guid _Id = Guid.Empty;
    readonly string _IdStr = string.Empty;
    readonly Guid? _ParentId;
    readonly Guid? _EwItemId = Guid.Empty;
    readonly string _ParentIdStr = string.Empty;
    readonly string _Title = string.Empty;
    readonly string _Lang = string.Empty;
    readonly string _Url = string.Empty;
    readonly int? _EwSysSectionId;
    readonly Guid? _EwItemCreateInId;

    /// <summary>
    /// This list is filled only after construction, so a newly built node reports IsEndNode as true
    /// until its children are linked.
    /// </summary>
    readonly List<SiteMapNode> _SubNodes = new List<SiteMapNode>();

    private readonly int _Priority;
    bool _Enabled;
    public SiteMapNode(SiteMap aSiteMap)
    {
      _SiteMap = aSiteMap;
    }

    protected SiteMap SiteMap
    {
      get { return _SiteMap; }
    }


    public SiteMapNode(SiteMap aSiteMap, Guid aId, Guid? aParentId, string aTitle, Guid? aEwItemId, string aUrl, int? aEwSysSectionId, Guid? aEwItemCreateInId, int aPriority, bool aEnabled)
      : this(aSiteMap)
    {
      _Id = aId;
      _IdStr = aId.ToString();
      _ParentId = aParentId;
      // A null parent gives an empty string; otherwise the value is the Guid's default hyphenated
      // text.
      if (!_ParentId.HasValue) _ParentIdStr = string.Empty;
      else _ParentIdStr = _ParentId.ToString();
      _EwItemId = aEwItemId;
      _EwItemCreateInId = aEwItemCreateInId;
      _EwSysSectionId = aEwSysSectionId;
      _Url = aUrl;
      _Title = aTitle;
      _Priority = aPriority;
      _Enabled = aEnabled;
    }

    /// <summary>
    /// Columns are read by name. Id and Enabled use direct casts, so a value of another type,
    /// including DBNull, throws InvalidCastException. Convert.ToString turns a DBNull Title or Url
    /// into an empty string.
    /// </summary>
    public SiteMapNode(SiteMap aSiteMap, System.Data.IDataReader aReader)
      : this(aSiteMap, (Guid)aReader["Id"], (Guid?)DataUtils.GetNullable<Guid>(aReader["ParentId"]), Convert.ToString(aReader["Title"]), (Guid?)DataUtils.GetNullable<Guid>(aReader["EwSysItemId"]), Convert.ToString(aReader["Url"]), DataUtils.GetNullable<int>(aReader["EwSysSectionId"]), (Guid?)DataUtils.GetNullable<Guid>(aReader["EwSysItemCreateInId"]), Convert.ToInt32(aReader["Priority"]), (bool)aReader["Enabled"])
    {
    }
    public string Title { get { return _Title; } }
    public string Lang { get { return _Lang; } }
    public Guid Id { get { return _Id; } }
    public string IdStr { get { return _IdStr; } }
    public Guid? ParentId { get { return _ParentId; } }
    public string ParentIdStr { get { return _ParentIdStr; } }
    public Guid? EwItemId { get { return _EwItemId; } }
    public Guid? EwItemCreateInId { get { return _EwItemCreateInId; } }
    public int? EwSysSectionId { get { return _EwSysSectionId; } }
    public string Url { get { return _Url; } }

    public int Priority
    {
      get { return _Priority; }
    }

    public bool Enabled
    {
      get { return _Enabled; }
    }

    public void SetEnabled(bool aEnabled)
    {
      _Enabled = aEnabled;
    }

    public ISiteMapNode Parent
    {
      get
      {
        // The parent is looked up through the SiteMap on every call, so after Clear, or a reload
        // without this id, the result is null.
        if (!ParentId.HasValue) return null;
        return SiteMap[ParentId.Value];
      }
    }

    /// <summary>
    /// A new array is built on each call, so changing it does not alter the node's children.
    /// </summary>
    public ISiteMapNode[] SubNodes { get { return _SubNodes.Cast<ISiteMapNode>().ToArray(); } }
    public bool IsEndNode { get { return _SubNodes.Count == 0; } }

    internal void AddSubNode(SiteMapNode aNode)
    {
      _SubNodes.Add(aNode);
    }
  }
}
