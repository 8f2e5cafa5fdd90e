/*
 * Shows a resizable modal list of ticked items with OK and Cancel buttons. The caller sets Items
 * first, then calls Execute, then reads Items. On OK, Execute copies the list's ticks into each
 * CheckedListBoxItem's CheckState. The Items getter reads those CheckState values back from the
 * stored items. Objects that are not CheckedListBoxItems appear unticked and are never returned.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Tortadex.Application;

namespace EasyWeb.Client.Dialogs
{
    /// <summary>
    /// Lets the user tick items of a list (CheckedListBoxItem: Value, Description, CheckState), for
    /// example the server log files to download.
    /// </summary>
    public class DialogSelectItems : PluginForm
    {
        private readonly CheckedListBox _ListItems;
        private readonly Button _BtnOk;
        private readonly Button _BtnCancel;
        private object[] _Items = new object[0];

        public DialogSelectItems()
        {
            Text = "Select items";
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 360);
            MinimumSize = new Size(300, 200);

            _ListItems = new CheckedListBox();
            _ListItems.Name = "listItems";
            _ListItems.Dock = DockStyle.Fill;
            _ListItems.CheckOnClick = true;
            _ListItems.IntegralHeight = false;
            // Each entry is shown by its Description property rather than by ToString.
            _ListItems.DisplayMember = "Description";

            _BtnOk = new Button();
            _BtnOk.Name = "btnOk";
            _BtnOk.Text = "OK";
            _BtnOk.DialogResult = DialogResult.OK;
            _BtnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            _BtnCancel = new Button();
            _BtnCancel.Name = "btnCancel";
            _BtnCancel.Text = "Cancel";
            _BtnCancel.DialogResult = DialogResult.Cancel;
            _BtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            var panelButtons = new Panel();
            panelButtons.Name = "panelButtons";
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 40;
            // The positions come from the panel's width before docking. The right anchor then
            // keeps this 8-pixel gap as docking widens the panel.
            _BtnCancel.Location = new Point(panelButtons.Width - _BtnCancel.Width - 8, 8);
            _BtnOk.Location = new Point(_BtnCancel.Left - _BtnOk.Width - 8, 8);
            panelButtons.Controls.Add(_BtnOk);
            panelButtons.Controls.Add(_BtnCancel);

            // The Fill list is added before the Bottom panel so the panel claims its strip first
            // and the list fills what is left.
            Controls.Add(_ListItems);
            Controls.Add(panelButtons);
            AcceptButton = _BtnOk;
            CancelButton = _BtnCancel;
        }

        /// <summary>
        /// Font of the list (a monospace font keeps table-like descriptions aligned).
        /// </summary>
        public void SetListBoxFont(Font aFont)
        {
            _ListItems.Font = aFont;
        }

        /// <summary>
        /// Set: the CheckedListBoxItems offered, ticked as their CheckState says. Get: the items ticked
        /// when the dialog was confirmed.
        /// </summary>
        public object[] Items
        {
            get
            {
                // Reads CheckState from the stored items, not from the list, so before Execute it
                // returns the initial ticks. Indeterminate items are not returned.
                var result = new List<object>();
                foreach (var item in _Items)
                {
                    var listItem = item as CheckedListBoxItem;
                    if (listItem != null && listItem.CheckState == CheckState.Checked)
                        result.Add(item);
                }
                return result.ToArray();
            }
            set
            {
                // A null value becomes an empty array so the getter and Execute loop over nothing.
                _Items = value ?? new object[0];
                _ListItems.Items.Clear();
                foreach (var item in _Items)
                {
                    var listItem = item as CheckedListBoxItem;
                    _ListItems.Items.Add(item, listItem != null ? listItem.CheckState : CheckState.Unchecked);
                }
            }
        }

        /// <summary>
        /// Shows the dialog; on OK the items take the ticks of the list. True on OK.
        /// </summary>
        public bool Execute()
        {
            if (ShowDialog() != DialogResult.OK)
                return false;

            // Only runs on OK. For example, with item A ticked, if the user also ticks B, then OK
            // makes Items return A and B, while Cancel makes it return only A.
            for (int i = 0; i < _ListItems.Items.Count; i++)
            {
                // The list holds the same objects as _Items, so setting CheckState here is what
                // the getter later sees.
                var listItem = _ListItems.Items[i] as CheckedListBoxItem;
                if (listItem != null)
                    listItem.CheckState = _ListItems.GetItemCheckState(i);
            }
            return true;
        }
    }
}
