/*
 * Exposes a site map node's ids, display data, parent and child links, with SetEnabled as its only
 * mutator.
 */
using System;

namespace EasyWeb.Client.SiteMap
{
  public interface ISiteMapNode
  {
    Guid Id { get; }
    Guid? EwItemId { get; }
    Guid? ParentId { get; }

    String Title { get; }
    String Lang { get; }
    int Priority { get; }
    bool Enabled { get; }
    String Url { get; }
    bool IsEndNode { get; }
    ISiteMapNode Parent { get; }
    ISiteMapNode[] SubNodes { get; }
    void SetEnabled(bool aEnabled);
  }
}
