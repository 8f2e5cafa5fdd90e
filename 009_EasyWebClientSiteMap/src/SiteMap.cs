/*
 * Holds one language's site map, loaded by a single query. LoadFull reads every row into a
 * SiteMapNode, indexes the nodes by Id, then links each one to its parent and takes the single
 * parentless node as the root. Lookups go through the Guid indexer, which SiteMapNode also uses to
 * resolve its Parent.
 */
using System;
using System.Collections.Generic;
using Centaur.Client.Qx;
using EasyWeb.Client.SiteMap.Properties;
using Zenrilin.Data;

namespace EasyWeb.Client.SiteMap
{
  public class SiteMap
  {
    readonly Dictionary<Guid, SiteMapNode> _Nodes = new Dictionary<Guid, SiteMapNode>();
    private SiteMapNode _RootNode;
    string _Lang = string.Empty;
    public string Lang { get { return _Lang; } }

    public void Clear()
    {
      _Nodes.Clear();
      _RootNode = null;
    }

    public void LoadFull(string aLang)
    {
      _Lang = aLang;
      Clear();

      // The language code is the only parameter passed to the query.
      var qx = new QxQuery
               {
                 QxModuleProvider =  ModuleIndex.GetQxModule(),
                 Params = {["Lang"] = aLang},
                 QueryIdentifier = "EwSmpSiteMapLoad"
               };
     

      var nodes = new List<SiteMapNode>();
      using (var reader = qx.ExecuteReader())
      {
        while (reader.Read())
        {
          nodes.Add(new SiteMapNode(this, reader));
        }
      }

      // Indexing every node before any linking lets a child row come before its parent row in the
      // result set.
      foreach (var node in nodes)
      {
        _Nodes[node.Id] = node;
      }

      foreach (var node in nodes)
      {
        if (node.ParentId.HasValue)
        {
          this[node.ParentId.Value].AddSubNode(node);
        }
        else if (_RootNode == null)
        {
          _RootNode = node;
        }
        else
        {
          // A second node without a parent throws here, so a completed load has exactly one root.
          throw new Exception(Resources.SiteMap_LoadFull_Exception);
        }
      }
    }

    public SiteMapNode this[Guid aGuid]
    {
      get
      {
        // An unknown id yields null instead of throwing.
        _Nodes.TryGetValue(aGuid, out var result);
        return result;
      }
    }

    public SiteMapNode RootNode { get { return _RootNode; } }

    public SiteMapNode[] GetAllNodes()
    {
      var result = new SiteMapNode[_Nodes.Count];
      _Nodes.Values.CopyTo(result, 0);
      return result;
    }
  }
}
