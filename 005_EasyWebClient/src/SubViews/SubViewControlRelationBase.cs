/*
 * Abstract relation sub view whose derived controls supply the object prefix, related type name,
 * position index and caption, and apply add, remove or clear actions to their related objects.
 */
using System.Collections.Generic;
using EasyWeb.Client.Interfaces.SubViews;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.SubViews
{
  public abstract class SubViewControlRelationBase : SubViewControlBase, ISubViewControlRelation
  {
    public abstract string EwObjectPrefix { get; }

    public abstract string RelatedObjectTypeName { get; }

    public abstract int PosIndex { get; }

    public abstract string Caption { get; }

    public abstract void AddOrRemoveRelatedObjects(SubViewsHelper.RelatedListAction action, IEnumerable<EwObjectIdentifier> parentObjects, IEnumerable<EwObjectIdentifier> ewIdentifiers);
  }
}
