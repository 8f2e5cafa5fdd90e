/*
 * Sub-view control for related objects, keyed by an object prefix and a related type name. It
 * declares PosIndex and Caption itself because it does not derive from the placement info
 * interfaces. AddOrRemoveRelatedObjects takes one action, the parent objects and the related
 * identifiers together.
 */
using System.Collections.Generic;
using EasyWeb.Client.SubViews;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISubViewControlRelation : ISubViewControl
    {
        string EwObjectPrefix { get; }

        string RelatedObjectTypeName { get; }

        int PosIndex { get; }

        string Caption { get; }

        void AddOrRemoveRelatedObjects(SubViewsHelper.RelatedListAction action, IEnumerable<EwObjectIdentifier> parentObjects, IEnumerable<EwObjectIdentifier> ewIdentifiers);
    }
}
