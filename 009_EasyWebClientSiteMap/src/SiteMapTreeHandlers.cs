/*
 * Delegates for site map tree selection changes and drag starts, carrying data and node.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.SiteMap
{
  public delegate void SiteMapTreeSelectionChangedHandler(UcSiteMapTree aSender);
  public delegate void SiteMapTreeDragStartHandler(UcSiteMapTree aSender, DataObject aDataObject, ISiteMapNode aNode);
}
