/*
 * Shows a photo version's picture in the item browser, with buttons to reload it and to open the
 * version editor. The constructor builds a zoom-fitted picture box, a centred message label and a
 * toolbar. InitView and Refresh both run ShowPicture, which downloads the version's data, decodes
 * it and shows either the picture or the node's name. ProjectTreeNode and GuidVersion must be set
 * before anything is shown or edited.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Graphics.Editors.PhotoPictureItem.BrowserGrid
{
	/// <summary>
	/// Browser view of a photo version: the picture (the version's data file), fitted into the
	/// view, with a bar to reload it and to open the version editor.
	/// </summary>
	public class ItemBrowserView_PhotoPicture : ItemBrowserViewControl
	{
		private readonly ToolStrip _ToolBar;
		private readonly PictureBox _Picture;
		private readonly Label _Message;

		public ItemBrowserView_PhotoPicture()
		{
			SuspendLayout();

			_Picture = new PictureBox();
			_Picture.Name = "pictureBox";
			_Picture.Dock = DockStyle.Fill;
			_Picture.SizeMode = PictureBoxSizeMode.Zoom;

			_Message = new Label();
			_Message.Name = "labelMessage";
			_Message.Dock = DockStyle.Fill;
			_Message.TextAlign = ContentAlignment.MiddleCenter;
			_Message.Visible = false;

			var btnRefresh = new ToolStripButton("Refresh", EasyWeb.Client.Icons.ActionImages.Refresh, btnRefresh_Click);
			btnRefresh.Name = "btnRefresh";
			var btnEdit = new ToolStripButton("Edit", EasyWeb.Client.Icons.ActionImages.Edit, btnEdit_Click);
			btnEdit.Name = "btnEdit";
			_ToolBar = new ToolStrip(btnRefresh, btnEdit);
			_ToolBar.Name = "toolBar";
			_ToolBar.GripStyle = ToolStripGripStyle.Hidden;
			_ToolBar.Dock = DockStyle.Top;

			// The Fill controls are added before the Top toolbar because WinForms docks the
			// last-added control first, so the toolbar takes its strip and the others fill the
			// rest.
			Controls.Add(_Picture);
			Controls.Add(_Message);
			Controls.Add(_ToolBar);
			Name = "ItemBrowserView_PhotoPicture";
			ResumeLayout(false);
			PerformLayout();
		}

		public override void InitView()
		{
			ShowPicture();
		}

		/// <summary>
		/// Downloads the version's picture; data that is no image shows a message instead.
		/// </summary>
		private void ShowPicture()
		{
			// Without a node or version, the current picture stays as it is.
			if (ProjectTreeNode == null || GuidVersion == Guid.Empty)
				return;

			// The old image is detached before it is disposed, so the box never paints a disposed
			// image.
			Image old = _Picture.Image;
			_Picture.Image = null;
			if (old != null)
				old.Dispose();

			NamedDataFile file = Project.Instance.VersionDownloadData(GuidVersion, string.Empty);
			byte[] data = file != null ? file.RawData : null;
			Image image = null;
			if (data != null && data.Length > 0)
			{
				try
				{
					// The Bitmap copy frees the image from the stream, which is closed when the
					// using block ends.
					using (var stream = new MemoryStream(data))
						image = new Bitmap(Image.FromStream(stream));
				}
				catch (ArgumentException)
				{
					image = null;
				}
			}

			_Picture.Image = image;
			_Picture.Visible = image != null;
			_Message.Visible = image == null;
			_Message.Text = image == null ? ProjectTreeNode.Name : string.Empty;
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			ShowPicture();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (ProjectTreeNode != null && ProjectTreeNode.ItemEditor != null && GuidVersion != Guid.Empty)
				ProjectTreeNode.ItemEditor.ExecuteItemEditor(GuidVersion, LangContext);
		}
	}
}
