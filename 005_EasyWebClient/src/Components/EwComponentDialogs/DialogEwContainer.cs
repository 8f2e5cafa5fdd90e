/*
 * Shows a fixed-size modal form with one text box and OK and Cancel buttons, where Enter and
 * Escape act as OK and Cancel through AcceptButton and CancelButton. OK starts disabled and is
 * re-evaluated on each text change. Callers set ContainerIdentifier, call Execute, then read the
 * identifier back.
 */
using System.Windows.Forms;

namespace EasyWeb.Client.EwComponents
{
    /// <summary>
    /// Asks for the identifier of an EW components container (new or renamed). The identifier is
    /// trimmed, and OK is possible only with a non-empty one.
    /// </summary>
    public class DialogEwContainer : Form
    {
        private readonly TextBox editIdentifier;
        private readonly Button btnOk;

        public DialogEwContainer()
        {
            Text = "Container";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(320, 92);

            var label = new Label { Text = "Identifier", AutoSize = true, Location = new System.Drawing.Point(8, 12) };
            editIdentifier = new TextBox { Location = new System.Drawing.Point(8, 30), Size = new System.Drawing.Size(304, 20) };
            btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false, Location = new System.Drawing.Point(156, 60) };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(237, 60) };
            Controls.AddRange(new Control[] { label, editIdentifier, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            // A text of only spaces, such as "  ", trims to length 0 and keeps OK disabled.
            // Setting ContainerIdentifier to a different value also raises TextChanged, so a
            // preset non-empty value enables OK.
            editIdentifier.TextChanged += (s, e) => btnOk.Enabled = ContainerIdentifier.Length > 0;
        }

        public string ContainerIdentifier
        {
            get { return editIdentifier.Text.Trim(); }
            // A null value becomes an empty text box, which leaves OK disabled.
            set { editIdentifier.Text = value ?? string.Empty; }
        }

        public bool Execute()
        {
            // Cancel, Escape or closing the window all give false.
            return ShowDialog() == DialogResult.OK;
        }
    }
}
