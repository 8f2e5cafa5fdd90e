using Centaur.Client.Qx;
using Zenrilin.TextReport;
using Tortadex.Application;
using System.Windows.Forms;
using Zenrilin;

namespace Tortadex.SharedItems.TextReports
{
    /// <summary>
    /// Zabezpečuje prácu s prvkami "text report view" v rámci aplikácií.
    /// </summary>
    public static class TextReportsManager
    {
        /// <summary>
        /// Vytvorí nový prvok "text report view", ktorý prezentuje dáta v rozhraní <paramref name="aReportProvider"/> 
        /// každý z reportov by mal mať svoj <see cref="ITextReportProvider"/>.
        /// </summary>
        /// <param name="aReportProvider">Inštancia <see cref="ITextReportProvider"/>, z ktorej
        /// bude text zobrazovať. </param>
        /// <returns>Novovytvorený textový report.</returns>
        public static ContainerTextReportView CreateTextReportView(ITextReportProvider aReportProvider)
        {
            return ShowTextReportsContainer().CreateNewReportView(aReportProvider);
        }

        /// <summary>
        /// Vykoná daný skript pre daný objekt <paramref name="aScript"/> a zobrazí 
        /// <see cref="UcTextReportView"/>, v ktorom je daný výstup z priebehu vykonávania skriptu.
        /// 
        /// Poznámka: Umožní spustiť iba jeden skript naraz!
        /// </summary>
        /// <param name="aScript">Objekt so skriptom, ktorý sa bude vykonávať.</param>
        /// <param name="aReportTitle">Titulok spawnutého reportu.</param>
        public static void ExecuteQxScriptWithReportView(QxScript aScript, string aReportTitle = null)
        {

            // A script still running is not started again; the user only gets a message, and no
            // new report row is created.
            if (aScript.IsExecutedNow)
            {
                MessageBox.Show(string.Format("Script '{0}' je spuštěn a ještě nedokončil svoji činnost!", aReportTitle), "Info",
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // The report view is created and subscribed before the asynchronous run starts, so
                // its first output events are not missed.
                var report = CreateTextReportView(aScript.Report);
                // Without a given title the report row shows the script's full object identifier.
                report.ReportTitle = aReportTitle ?? aScript.QxObjectIdentifierFull;
                aScript.ExecuteScriptAsync();
            }
        }

        /// <summary>
        /// Vykoná daný skript pre daný objekt <paramref name="aScript"/> a zobrazí 
        /// <see cref="UcTextReportView"/>, v ktorom je daný výstup z priebehu vykonávania skriptu.
        /// </summary>
        /// <param name="aScript">Objekt so skriptom, ktorý sa bude vykonávať.</param>
        /// <param name="aReportTitle">Titulok spawnutého reportu.</param>
        public static void ExecuteWithReportView(this QxScript aScript, string aReportTitle = null)
        {
            ExecuteQxScriptWithReportView(aScript, aReportTitle);
        }


        internal static bool? PreviewInWorkTab { get; set; } = null;


        #region Internal Members
        /// <summary>
        /// Gets the global text reports container. Pracuje v singleton móde iba jedna inštancia tohto formulára.
        /// </summary>
        /// <value>The global text reports container.</value>
        internal static UcGlobalTextReportsContainer GlobalTextReportsContainer { get { return _GlobalTextReportsContainer; } }
        private static UcGlobalTextReportsContainer _GlobalTextReportsContainer = null;

        /// <summary>
        /// Uvolní singleton globálného kontajnera pre <see cref="UcTextReportView"/>.
        /// </summary>
        internal static void ClearGlobalTextReportsContainer()
        {
            // Clearing lets the next ShowTextReportsContainer call store a fresh container.
            _GlobalTextReportsContainer = null;
        }

        /// <summary>
        /// Zobrazí form s vsetkými textovými reportmi.
        /// </summary>
        internal static UcGlobalTextReportsContainer ShowTextReportsContainer()
        {
            var lNamedParams = new NamedParams();

            UcGlobalTextReportsContainer lReportsContainer;
            // Only an explicit false forces the separate form; null or true use a work tab when
            // the workbench has tabs enabled.
            if (PreviewInWorkTab == false || !TortadexApplication.Workbench.TabsEnabled)
            {
                TortadexApplication.ExecuteForm(typeof(FormTextReportsView), lNamedParams);
            }
            else
            {
                TortadexApplication.ExecuteForm(typeof(WorkTabTextReportsView), lNamedParams);
            }
            // The executed form is expected to put its container into the "container" entry of the
            // named parameters; a missing or different entry makes this cast fail or yield null.
            lReportsContainer = (UcGlobalTextReportsContainer)lNamedParams["container"];
            // Only the first container returned is kept as the global one; later calls return
            // their own container but leave the stored one unchanged until it is cleared.
            if (_GlobalTextReportsContainer == null)
            {
                _GlobalTextReportsContainer = lReportsContainer;
            }

            return lReportsContainer;

        }
        #endregion
    }

}
