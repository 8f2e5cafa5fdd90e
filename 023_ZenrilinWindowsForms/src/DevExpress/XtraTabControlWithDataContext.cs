using DevExpress.XtraTab;

namespace Zenrilin.Windows.Forms.DevExpress
{
    /// <summary>
    /// <para>Komponenta odvozená od standardní komponenty <b>XtraTabControl</b> s přidanou podporou pro <b>DataContext</b> 
    /// převzatý z prvku ActiveSheet.</para>
    /// </summary>
    public class XtraTabControlWithDataContext : XtraTabControl
    {
        /// <summary>
        /// Pomocný objekt.
        /// </summary>
        private TabsDataViewController _TabsDataViewController = new TabsDataViewController();

        /// <summary>
        /// <para>Konstruktor třídy <see cref="XtraTabControlWithDataContext"/>.</para>
        /// </summary>
        public XtraTabControlWithDataContext()
        {
            // The handler is attached for the lifetime of the control and is never detached, so
            // every page switch reaches the helper.
            SelectedPageChanged += TabControlWithDataContext_SelectedPageChanged;
        }

        /// <summary>
        /// <para>Aktivita na prvku <see cref="XtraTabControl"/> se změnila.</para>
        /// </summary>
        private void TabControlWithDataContext_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            // The newly shown page is passed on, so the helper always knows which page is
            // currently visible.
            _TabsDataViewController.VisibleControlSet(e.Page);
        }

        /// <summary>
        /// <para>Aktivuje kontext prvků v záložkách.</para>
        /// </summary>
        public void SetDataContext(NamedParams aParams)
        {
            // The context is applied together with the page selected at the time of the call;
            // pages shown later are reached through the page-change handler.
            _TabsDataViewController.SetDataContext(aParams, SelectedTabPage);
        }
    }
}
