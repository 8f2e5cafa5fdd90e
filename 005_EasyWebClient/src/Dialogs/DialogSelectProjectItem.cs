/*
 * Modal picker for a single project tree item. SelectProjectItem builds the dialog from a view
 * type and the earlier Guid, shows it, and on OK writes the tree's selected Guid back through its
 * ref parameter. The start Guid is held until OnLoad, where the tree is filled and the node
 * selected. OK stays enabled only while the tree reports a non-empty selected Guid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;

namespace EasyWeb.Client.Dialogs
{
    /// <summary>
    /// Lets the user pick one item of the project tree (for a link, for example); the tree shows the
    /// items of the given view type.
    /// </summary>
    public class DialogSelectProjectItem : PluginForm
    {
        private readonly UcProjectTree _ProjectTree;
        private readonly Button _BtnOk;
        /// <summary>
        /// Guid to select again; it can only be applied in OnLoad, once InitTree has built the
        /// nodes.
        /// </summary>
        private readonly Guid? _GuidItemStart;

        private DialogSelectProjectItem(ProjectTreeViewType aViewType, Guid? aGuidItem)
        {
            _GuidItemStart = aGuidItem;

            Text = "Select project item";
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 520);
            MinimumSize = new Size(260, 300);

            _ProjectTree = new UcProjectTree();
            _ProjectTree.Name = "projectTree";
            _ProjectTree.Dock = DockStyle.Fill;
            _ProjectTree.ViewType = aViewType;
            _ProjectTree.MultiselectEnabled = false;
            _ProjectTree.AllowDrag = false;
            _ProjectTree.AllowDrop = false;
            // Every selection change re-evaluates whether OK may be pressed.
            _ProjectTree.ProjectTreeSelectionChanged += sender => RefreshOkButton();
            _ProjectTree.ProjectTreeDblClick += sender =>
            {
                // A double-click accepts only a pick that would also enable OK; setting
                // DialogResult on the modal form closes it.
                if (_BtnOk.Enabled)
                {
                    DialogResult = DialogResult.OK;
                }
            };

            _BtnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            var panelButtons = new Panel { Name = "panelButtons", Dock = DockStyle.Bottom, Height = 40 };
            // Positions come from the panel's size at construction. The Top and Right anchor then
            // keeps both buttons at the right edge once docking resizes the panel.
            btnCancel.Location = new Point(panelButtons.Width - btnCancel.Width - 8, 8);
            _BtnOk.Location = new Point(btnCancel.Left - _BtnOk.Width - 8, 8);
            panelButtons.Controls.Add(_BtnOk);
            panelButtons.Controls.Add(btnCancel);

            // The fill tree is added before the bottom panel, so the panel is docked first and the
            // tree takes the remaining space.
            Controls.Add(_ProjectTree);
            Controls.Add(panelButtons);
            AcceptButton = _BtnOk;
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The tree is initialised after base.OnLoad and before the start Guid is applied to
            // it.
            _ProjectTree.InitTree();
            // The item chosen before is selected again when it is still in the tree of this view.
            if (_GuidItemStart.HasValue && _GuidItemStart.Value != Guid.Empty)
            {
                try
                {
                    // An exception from setting the Guid is swallowed and the first node is
                    // selected instead.
                    _ProjectTree.SelectedNodeGuid = _GuidItemStart.Value;
                }
                catch (Exception)
                {
                    _ProjectTree.SelectFirstNode();
                }
            }
            // This runs on every load, so OK is also set correctly when no start Guid was given.
            RefreshOkButton();
        }

        private void RefreshOkButton()
        {
            _BtnOk.Enabled = _ProjectTree.SelectedNodeGuid != Guid.Empty;
        }

        /// <summary>
        /// Shows the tree with aGuidItem selected; on OK aGuidItem is the item chosen. True on OK.
        /// </summary>
        public static bool SelectProjectItem(ProjectTreeViewType aViewType, ref Guid? aGuidItem)
        {
            using (var dialog = new DialogSelectProjectItem(aViewType, aGuidItem))
            {
                // On any result other than OK, aGuidItem is left as the caller passed it.
                if (dialog.ShowDialogOnTop() != DialogResult.OK)
                    return false;

                // Read before the using block disposes the dialog.
                aGuidItem = dialog._ProjectTree.SelectedNodeGuid;
                return true;
            }
        }
    }
}
