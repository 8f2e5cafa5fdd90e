/*
 * Fills a resizable modal list with the registered component types that the flags allow, ordered
 * by category and then by name. Each row keeps its type info in Tag, so the selection maps
 * straight back to a type. Selecting a row enables OK and shows the type's description, and
 * double-clicking a selected row accepts. The static Execute creates, shows and disposes the
 * dialog in one call.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace EasyWeb.Client.EwComponents
{
    /// <summary>
    /// Lets the user pick the type of a new EW component among the registered types whose editor
    /// offers the asked way of creating it (in place in the HTML, or in a container).
    /// </summary>
    public class DialogNewEwComponent : Form
    {
        private readonly ListView listTypes;
        private readonly TextBox textDescription;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        /// <summary>
        /// Holds icons only for the types that have one, in the order they are added, so an item's
        /// image index is the position of its own icon.
        /// </summary>
        private readonly ImageList imageList;

        public DialogNewEwComponent(EwComponentEditorFlags aFlags)
        {
            Text = "EW component";
            FormBorderStyle = FormBorderStyle.Sizable;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(460, 380);

            imageList = new ImageList { ImageSize = new System.Drawing.Size(16, 16) };
            listTypes = new ListView
            {
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                MultiSelect = false,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
                SmallImageList = imageList,
                Location = new System.Drawing.Point(8, 8),
                Size = new System.Drawing.Size(444, 250),
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            listTypes.Columns.Add("Name", 260);
            listTypes.Columns.Add("Category", 160);
            textDescription = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                Location = new System.Drawing.Point(8, 264),
                Size = new System.Drawing.Size(444, 72),
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right
            };
            btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false, Location = new System.Drawing.Point(296, 344), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(377, 344), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { listTypes, textDescription, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // With None every registered type is listed; otherwise a type needs all the requested
            // bits. For example, asking for A|B excludes a type that has only A.
            foreach (EwComponentTypeInfo info in EwComponentsTypesRegister.ComponentInfos()
                .Where(i => aFlags == EwComponentEditorFlags.None || (i.Flags & aFlags) == aFlags)
                .OrderBy(i => i.Category).ThenBy(i => i.Name))
            {
                // A type with an empty name is listed under its ComponentType; Tag carries the
                // info that SelectedType returns.
                var item = new ListViewItem(string.IsNullOrEmpty(info.Name) ? info.ComponentType : info.Name) { Tag = info };
                item.SubItems.Add(info.Category ?? string.Empty);
                if (info.Icon != null)
                {
                    imageList.Images.Add(info.Icon);
                    // Count - 1 is the index of the icon just added. Items without an icon keep
                    // the default index and show no image.
                    item.ImageIndex = imageList.Images.Count - 1;
                }
                listTypes.Items.Add(item);
            }

            listTypes.SelectedIndexChanged += (s, e) =>
            {
                EwComponentTypeInfo info = SelectedType;
                // SelectedIndexChanged also fires when the selection is cleared, which disables OK
                // again and empties the description.
                btnOk.Enabled = info != null;
                textDescription.Text = info == null ? string.Empty : info.Description;
            };
            listTypes.DoubleClick += (s, e) =>
            {
                // A double-click with no row selected leaves the dialog open.
                if (SelectedType != null)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
        }

        public EwComponentTypeInfo SelectedType
        {
            // MultiSelect is off, so there is at most one selected item; null means nothing is
            // selected.
            get { return listTypes.SelectedItems.Count == 0 ? null : (EwComponentTypeInfo)listTypes.SelectedItems[0].Tag; }
        }

        /// <summary>
        /// The chosen type, or null when the dialog is cancelled.
        /// </summary>
        public static EwComponentTypeInfo Execute(EwComponentEditorFlags aFlags)
        {
            using (var dialog = new DialogNewEwComponent(aFlags))
            {
                // The selection is read before the using block disposes the dialog.
                return dialog.ShowDialog() == DialogResult.OK ? dialog.SelectedType : null;
            }
        }
    }
}
