/*
 * Generic handler, with a sender, for a change of a tab host's selected page.
 */
namespace EasyWeb.Client.SubViews
{
    public delegate void SubViewHostControllerTabsSelectedPageChangedHandler<TSubViewControl>(object sender, SubViewHostControllerTabsSelectedPageChangedEventArgs<TSubViewControl> e);
}
