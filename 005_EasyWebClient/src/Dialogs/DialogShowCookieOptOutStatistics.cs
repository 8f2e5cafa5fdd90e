/*
 * Modal window in which the cookie opt-out statistics control fills the form above a bottom button
 * strip whose only button is Close.
 */
using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;

namespace EasyWeb.Client.Dialogs
{
    /// <summary>
    /// The cookie opt-out statistics (the same view as the statistics work tab) in a dialog, opened
    /// from the project properties.
    /// </summary>
    public class DialogShowCookieOptOutStatistics : PluginForm
    {
        public DialogShowCookieOptOutStatistics()
        {
            Text = "Cookie opt-out statistics";
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 560);

            var statistics = new WorkTabCookieOptOutStatistics();
            statistics.Name = "statistics";
            statistics.Dock = DockStyle.Fill;

            // Close carries DialogResult.Cancel and is the CancelButton, so clicking it or
            // pressing Escape closes the dialog.
            var btnClose = new Button { Name = "btnClose", Text = "Close", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 40 };
            btnClose.Location = new Point(panelButtons.Width - btnClose.Width - 8, 8);
            panelButtons.Controls.Add(btnClose);

            // The fill control is added before the docked bottom panel, so the panel gets its
            // strip first.
            Controls.Add(statistics);
            Controls.Add(panelButtons);
            CancelButton = btnClose;
        }
    }
}
