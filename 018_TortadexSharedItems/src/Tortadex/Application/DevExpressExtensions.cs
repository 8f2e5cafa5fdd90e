using System.Windows.Forms;
using DevExpress.XtraBars;
using Zenrilin.Windows.Forms;

namespace Tortadex.Application
{
    /// <summary>
    /// Rozširujuce metódy pre rozne objekty aplikácie Icarus, ktoré sa snažia uľahčiť používanie DevExpress komponentov
    /// v standardných Windows Forms formulároch.
    /// </summary>
    public static class DevExpressExtensions
    {


        /// <summary>
        /// Builds a throwaway BarManager bound to the given control so a DevExpress popup can be
        /// shown on a plain Windows Forms control; the shared main controller gives the menu the
        /// application's common look.
        /// </summary>
        public static void ShowPopupMenuDevExpress(this IPopupMenuItems aMenuItems, Control aFormControl)
        {
            BarManager lBarManager = new BarManager()
            {
                Form = aFormControl,
                Controller = SharedItems.SharedResources.Instance.BarAndDockingControllerMain
            };

            // Passing null as the last argument leaves the choice of popup behaviour to the Zenrilin
            // overload.
            Zenrilin.Windows.Forms.DevExpressExtensions.ShowPopupMenuDevExpress(aMenuItems, lBarManager, null);

        }

    }
}
