using System;
using System.Windows.Forms;
using EasyWeb.Client.Components.HtmlView;

namespace EasyWeb.Client.News.Editors
{
	/// <summary>
	/// Browser view shared by the news item types (news list, news page, news page style): the
	/// version as the web server renders it (its browse view page), with a bar to reload it and to
	/// open the version editor in the view's language.
	/// </summary>
	public abstract class ItemBrowserViewPreview : ItemBrowserViewControl
	{
		private readonly ToolStrip _ToolBar;
		private readonly ToolStripButton _BtnRefresh;
		private readonly ToolStripButton _BtnEdit;
		private readonly HtmlViewControl _HtmlView;

		protected ItemBrowserViewPreview()
		{
			SuspendLayout();

			_HtmlView = new HtmlViewControl();
			_HtmlView.Name = "htmlViewControl";
			_HtmlView.Dock = DockStyle.Fill;

			_BtnRefresh = new ToolStripButton("Refresh", EasyWeb.Client.Icons.ActionImages.Refresh, btnRefresh_Click);
			_BtnRefresh.Name = "btnRefresh";
			_BtnRefresh.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
			_BtnEdit = new ToolStripButton("Edit", EasyWeb.Client.Icons.ActionImages.Edit, btnEdit_Click);
			_BtnEdit.Name = "btnEdit";
			_BtnEdit.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

			_ToolBar = new ToolStrip(_BtnRefresh, _BtnEdit);
			_ToolBar.Name = "toolBar";
			_ToolBar.GripStyle = ToolStripGripStyle.Hidden;
			_ToolBar.Dock = DockStyle.Top;

			Controls.Add(_HtmlView);
			Controls.Add(_ToolBar);
			Name = GetType().Name;
			ResumeLayout(false);
			PerformLayout();
		}

		public override void InitView()
		{
			ShowPreview();
		}

		/// <summary>
		/// Loads the browse view of the version shown.
		/// </summary>
		private void ShowPreview()
		{
			if (ProjectTreeNode == null || GuidVersion == Guid.Empty)
				return;
			_HtmlView.Navigate(HtmlBrowseHelper.GetItemVersionBrowseViewUrl(ProjectTreeNode.GuidItem, GuidVersion));
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			ShowPreview();
		}

		/// <summary>
		/// Opens the full editor on the version shown here, starting in this view's language
		/// context.
		/// </summary>
		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (ProjectTreeNode != null && ProjectTreeNode.ItemEditor != null && GuidVersion != Guid.Empty)
				ProjectTreeNode.ItemEditor.ExecuteItemEditor(GuidVersion, LangContext);
		}
	}
}
