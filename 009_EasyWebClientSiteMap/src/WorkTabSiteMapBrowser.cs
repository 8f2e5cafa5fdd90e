/*
 * A work tab that shows a language-filtered site map tree beside a content panel for the selected
 * node. On load, the tab binds the language list and picks a starting language. Changing the
 * language reloads the tree, and each tree selection change updates both the top info labels and
 * the content panel. The top panel's popup menu is rebuilt on every open, from a right-click or
 * the Functions button. The tree panel's width is saved and restored through the application's
 * state read/write events.
 */
using System;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using DevExpress.XtraEditors;
using EasyWeb.Client.SiteMap.Properties;

namespace EasyWeb.Client.SiteMap
{
  using Resources = EasyWeb.Client.SiteMap.Properties.Resources;

	[PluginForm(Singleton = true)]
  [Tortadex.Application.PluginActionServer("{8AB6883C-FB36-441c-BF3F-409FD382A64C}")]
  [Tortadex.Application.PluginActionIcon("icon_sitemap", typeof(Properties.Resources), MainIcon = true)]
  [Tortadex.Application.PluginActionIcon("png48_sitemap", typeof(Properties.Resources))]
  public partial class WorkTabSiteMapBrowser : ExecuteWorkTab
  {
    /// <summary>
    /// Created on first use by ItemBrowser and reused for every later single-item selection.
    /// </summary>
    private UcItemBrowser _ItemBrowser;

    public WorkTabSiteMapBrowser()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// EditValue is assigned last. That raises edit_Lang_EditValueChanged, which loads the tree, so
    /// the lookup's data source must already be bound.
    /// </summary>
    private void TestWorkTab_Load(object sender, EventArgs e)
    {
      this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
      // Publishes the shared bar controller in the project-wide object map under this key.
      Project.Instance.Objects["barManager_Controller"]= this.moduleIndex.SharedResources.BarAndDockingControllerMain;

			this.sd_SelectLang.DataControler.UseDataNow();
			// Replaces the designer's DataSource, the component itself, with its Table once the
			// data has been loaded.
			this.edit_Lang.Properties.DataSource = this.sd_SelectLang.Table;
			// Only visibility depends on multilanguage mode; EditValue is still set below, so the
			// tree loads either way.
			if (Project.Instance.IsProjectMultilanguage)
			{
				this.edit_Lang.Visible = true;
			}
			else
			{
				this.edit_Lang.Visible = false;
			}

      String lAct = EasyWeb.Client.User.Configuration.UserConfiguration.Instance.UserLanguage;
      // If the user language is null or empty, for example "", the project default is used
      // instead.
      this.edit_Lang.EditValue = (lAct != null) && (lAct.Length > 0) ? lAct : Project.Instance.LangDefault;
		}
		
    private void edit_Lang_EditValueChanged(object sender, EventArgs e)
		{
			// Every language change rebuilds the whole tree; unusable values reach it as an empty
			// string.
			siteMapTree.LoadTree(this.GetSelectedContextLang());
		}
		
		/// <summary>
    /// Get selected language
    /// </summary>
    /// <returns>Text</returns>
    public String GetSelectedContextLang()
    {
			// Returns a two-character string unchanged, for example "en". A non-string value, "",
			// "*" or any other length, for example "eng", gives String.Empty.
			if (this.edit_Lang.EditValue is String)
			{
				String lLang=Convert.ToString(this.edit_Lang.EditValue);
				if ((lLang==String.Empty)||(lLang=="*") || (lLang.Length!=2))
				{
					return String.Empty;
				}
				else
				{
					return lLang;
				}
			}
			else
			{
				return String.Empty;
			}
      
    }

    /// <summary>
    /// Construct popup menu of top panel
    /// </summary>
    private void ConstructTopPopupMenu()
    {
      // The menu is rebuilt each time, so it reflects whether a root node exists at the moment of
      // opening.
      PopupMenuDevExpress lPopupMenu = new PopupMenuDevExpress();
      // Clearing the old links first keeps items from piling up across repeated openings.
      this.popupMenuTopInfo.ItemLinks.Clear();
      {
        // The root-creation item is offered only while the tree has no root node; Reload is always
        // offered.
        if (this.siteMapTree.RootNode == null)
        {
          PopupMenuItem lNiNewItem = lPopupMenu.CreateItem(Resources.WorkTabSiteMapBrowser_ConstructTopPopupMenu_CreateRootLink);
          lNiNewItem.Tag = "create_new";
          lNiNewItem.OnExecute += new OnPopupItemActionHandler(this.ni_OnExecute);
        }
        {
          PopupMenuItem lNiReload = lPopupMenu.CreateItem(Resources.WorkTabSiteMapBrowser_ConstructTopPopupMenu_Reload, EasyWeb.Client.Icons.ActionImages.Refresh);
          lNiReload.Tag = "reload";
          lNiReload.OnExecute += new OnPopupItemActionHandler(this.ni_OnExecute);
        }
      }
      lPopupMenu.ConstructMenuIntoDevExpress(this.popupMenuTopInfo.ItemLinks);
    }

    private void panelTopInfo_MouseUp(object sender, MouseEventArgs e)
    {
      // The labels in the top panel share this handler, so right-clicking any of them opens the
      // same menu.
      if (e.Button == MouseButtons.Right)
      {
        this.ConstructTopPopupMenu();
        this.popupMenuTopInfo.ShowPopup(Control.MousePosition);
      }
    }

    private void ni_OnExecute(IPopupMenuItem aPopupMenuItem)
    {
      // Dispatches on the Tag string set in ConstructTopPopupMenu; any other tag is ignored.
      String lTag = Convert.ToString(aPopupMenuItem.Tag);
      if (lTag == "create_new")
      {
        this.siteMapTree.DoCreateNewDialog(null);
      }
      else if (lTag == "reload")
      {
        this.siteMapTree.Reload(false);
      }
    }

		/// <summary>
		/// Tab name
		/// </summary>
		public override string TabName
		{
			// TabName and TabNameFull both return the same resource string.
			get { return Resources.WorkTabSiteMapBrowser_TabName_PageMap; }
		}
    
		/// <summary>
		/// Return long tab name
		/// </summary>
		public override String TabNameFull
		{
			get { return Resources.WorkTabSiteMapBrowser_TabName_PageMap; }
		}

    /// <summary>
    /// Set selection info about one line text
    /// </summary>
    /// <param name="aText">Text one line</param>
    private void SetSelectionInfo_OneLine(String aText)
    {
      // One-line mode hides the type labels and shows only the free-text label.
      this.label4.Visible = false;
      this.label_SelectedType.Visible = false;
      this.label_InfoOneLine.Visible = true;
      this.label_InfoOneLine.Text = aText;
    }

    /// <summary>
    /// Set selection info about one selected item
    /// </summary>
    private void SetSelectionInfo_OneItem()
    {
      // Labels are switched to item mode even when no node is returned; the type text then keeps
      // its previous value.
      ISiteMapNode lNode = this.siteMapTree.SelectedNode;

      this.label4.Visible = true;
      this.label_SelectedType.Visible = true;
      this.label_InfoOneLine.Visible = false;
      if (lNode != null)
      {
        // A null or Guid.Empty EwItemId is shown as a direct link; any other id as a project HTML
        // page.
        if (lNode.EwItemId == null || lNode.EwItemId == Guid.Empty)
        {
          this.label_SelectedType.Text = Resources.WorkTabSiteMapBrowser_SetSelectionInfo_OneItem_DirectLink;
        }
        else
        {
          this.label_SelectedType.Text = Resources.WorkTabSiteMapBrowser_SetSelectionInfo_OneItem_HtmlPageOfProject;
        }
      }
    }

    /// <summary>
    /// Item browser
    /// </summary>
    public UcItemBrowser ItemBrowser
    {
      get
      {
        // Docked to fill and made visible once, so re-adding it to panelContent needs no further
        // setup.
        if (this._ItemBrowser == null)
        {
          this._ItemBrowser = new UcItemBrowser();
          this._ItemBrowser.Dock = DockStyle.Fill;
          this._ItemBrowser.Visible = true;
        }

        return this._ItemBrowser;
      }
    }
    
    /// <summary>
    /// Set item panels with one panel
    /// </summary>
    private void SetItemPanels_OneItem()
    {
      // Called only when SelectedCount is 1, which is what the direct dereference of lNode below
      // relies on.
      ISiteMapNode lNode = this.siteMapTree.SelectedNode;

      // The panel is cleared first so that only one view is ever shown.
      this.panelContent.Controls.Clear();
      if (lNode.EwItemId != null)
      {
        try
        {
          // Any exception from loading the item node or from SetView falls through to the
          // not-found message.
          IProjectTreeNode lItemTree = Project.Instance.GetOrLoadItemTreeNode((Guid)lNode.EwItemId);
          this.ItemBrowser.SetView(lItemTree, this.GetSelectedContextLang());
          this.panelContent.Controls.Add(this.ItemBrowser);
        }
        catch 
        {
          // Cleared again so nothing partly added before the failure stays on screen.
          this.panelContent.Controls.Clear();
          UcSiteMapMessage lSiteMapMessage = new UcSiteMapMessage();
          lSiteMapMessage.Dock = DockStyle.Fill;
          lSiteMapMessage.Caption = Resources.WorkTabSiteMapBrowser_SetItemPanels_OneItem_ItemNotFound;
          lSiteMapMessage.DetailText = Resources.WorkTabSiteMapBrowser_SetItemPanels_OneItem_MessageControl_DetailText;
          this.panelContent.Controls.Add(lSiteMapMessage);
        }
      }
      else
      {
        // A new direct-URL view is built for each selection rather than reused.
        UcSiteMapDirectUrl lUcSiteMapDirectUrl = new UcSiteMapDirectUrl();
        lUcSiteMapDirectUrl.SetView(lNode);
        lUcSiteMapDirectUrl.Dock = DockStyle.Fill;
        this.panelContent.Controls.Add(lUcSiteMapDirectUrl);
      }
    }
   
    /// <summary>
    /// Set item panels with more panels
    /// </summary>
    private void SetItemPanels_MoreItems()
    {
      // Multiple selections currently just empty the content panel, the same as no selection.
      this.panelContent.Controls.Clear();
    }

    /// <summary>
    /// Set item panels with no panels
    /// </summary>
    private void SetItemPanels_NoItems()
    {
      this.panelContent.Controls.Clear();
    }

    /// <summary>
    /// Update selection info in top page area
    /// </summary>
    public void UpdateSelectionInfo()
    {
      // For example, 0 selected gives the "not selected" text, 1 gives item details, and 3 gives
      // the count formatted into one line.
      if (this.siteMapTree.SelectedCount > 0)
      {
        if (this.siteMapTree.SelectedCount == 1)
        {
          this.SetSelectionInfo_OneItem();
        }
        else
        {
          this.SetSelectionInfo_OneLine(String.Format(Resources.WorkTabSiteMapBrowser_UpdateSelectionInfo_SelectedItems, this.siteMapTree.SelectedCount));
        }
      }
      else
      {
        this.SetSelectionInfo_OneLine(Resources.WorkTabSiteMapBrowser_UpdateSelectionInfo_IsNotSeletedObject);
      }
    }

    /// <summary>
    /// Selection changed
    /// </summary>
    private void SelectionChanged()
    {
      // The top info is refreshed before the content panel is rebuilt.
      this.UpdateSelectionInfo();

      if (this.siteMapTree.SelectedCount > 0)
      {
        if (this.siteMapTree.SelectedCount == 1)
        {
          this.SetItemPanels_OneItem();
        }
        else
        {
          this.SetItemPanels_MoreItems();
        }
      }
      else
      {
        this.SetItemPanels_NoItems();
      }
    }

    private void IcarusWebPro_ProjectBrowser_WorkTab_OnStateWrite(StateReadWriteEventArgs e)
    {
      // Saved under section "tree_panel", key "width", which OnStateRead reads back.
      e.StateReadWrite.Write("tree_panel", "width", this.panelTree.Width);
    }

    private void IcarusWebPro_ProjectBrowser_WorkTab_OnStateRead(StateReadWriteEventArgs e)
    {
      // If nothing is stored, the current designer width is kept as the default.
      this.panelTree.Width = e.StateReadWrite.ReadInt("tree_panel", "width", this.panelTree.Width);
    }

    private void siteMapTree_SiteMapTreeSelectionChanged(UcSiteMapTree aSender)
    {
      this.SelectionChanged();
    }

    private void btn_Functions_Click(object sender, EventArgs e)
    {
      this.ConstructTopPopupMenu();
      // The menu opens at the button's bottom-left corner, converted to screen coordinates.
      this.popupMenuTopInfo.ShowPopup(this.btn_Functions.PointToScreen(new System.Drawing.Point(0, this.btn_Functions.Size.Height)));
    }
  }
}
