/*
 * Pairs a sub-view control with the holder control it sits in. Both type parameters are covariant
 * and must be reference types.
 */
using EasyWeb.Client.Interfaces.SubViews;

namespace EasyWeb.Client.SubViews
{
    public interface ISubViewControlPlacementInfo<out TSubViewControl, out THolderControl> where TSubViewControl : class, ISubViewControl where THolderControl : class
    {
        THolderControl HolderControl { get; }

        TSubViewControl SubViewControl { get; }
    }
}
