using System;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;

namespace Tortadex.SharedItems.TextReports
{
    /// <summary>
    /// The text reports as a work tab (TextReportsManager uses it when the workbench shows tabs and
    /// text_reports@preview_in_work_tab is not "false"). Only one exists; a second Execute focuses
    /// it.
    /// </summary>
    [PluginForm(Singleton = true)]
    public class WorkTabTextReportsView : ExecuteWorkTab
    {
        private readonly UcGlobalTextReportsContainer ucGlobalTextReportsContainer;

        public WorkTabTextReportsView()
        {
            ucGlobalTextReportsContainer = new UcGlobalTextReportsContainer();
            ucGlobalTextReportsContainer.Name = "ucGlobalTextReportsContainer";
            ucGlobalTextReportsContainer.Dock = DockStyle.Fill;
            SuspendLayout();
            Controls.Add(ucGlobalTextReportsContainer);
            Name = "WorkTabTextReportsView";
            TabName = "Text reports";
            BeforeClose += WorkTabTextReportsView_BeforeClose;
            ResumeLayout(false);
        }

        protected override bool ExecuteSetParams(NamedParams namedParams, bool isNew)
        {
            bool result = base.ExecuteSetParams(namedParams, isNew);
            // TextReportsManager reads the shown container from here.
            namedParams["container"] = ucGlobalTextReportsContainer;
            return result;
        }

        /// <summary>
        /// Tells the hosted container that its view has closed.
        /// </summary>
        private void WorkTabTextReportsView_BeforeClose(object sender, EventArgs e)
        {
            ucGlobalTextReportsContainer.ViewClosed();
        }
    }
}
