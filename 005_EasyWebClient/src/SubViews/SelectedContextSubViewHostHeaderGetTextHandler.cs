/*
 * Callback receiving event args for getting the header text of a selected-context sub-view host.
 */
namespace EasyWeb.Client.SubViews
{
    public delegate void SelectedContextSubViewHostHeaderGetTextHandler(SelectedContextSubViewHostHeaderGetTextEventArgs e);
}
