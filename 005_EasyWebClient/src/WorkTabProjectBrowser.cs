/*
 * Hosts a work tab that browses project items: a tree on the left, a content panel on the right
 * that shows one selected item, and a header strip with selection details and a language picker.
 * Tree events (selection change, popup request, key press) come into this class. Menu commands and
 * shortcut keys meet in DoAction, keyed by a string tag, which checks the current selection and
 * then asks Project.Instance to create, rename, delete, clone, re-identify or preview an item.
 * Name prompts go through PromptNewItemName, which loops until the project accepts a name or the
 * user cancels. A shared counter suppresses selection refreshes while the language context is
 * being changed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Zenrilin;
using Zenrilin.Windows.Forms;
using DevExpress.XtraBars;
using Tortadex.Application;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
  /// <summary>
  /// Work tab that ties the project tree to the header info strip and the content panel. The tree
  /// holds the selection, and every handler here reads it back through projectTree.SelectedNode or
  /// SelectedNodeGuid instead of caching it.
  /// </summary>
  [PluginFormAttribute(Singleton = true)]
  [PluginActionIcon("icon_project", typeof(Icons.ResourceIcons), MainIcon = true)]
  [PluginActionIcon("png48_project", typeof(Icons.ResourceIcons))]
  [PluginActionServer("{2E4A7DC9-01F0-4d06-97CA-218D1EAB4F33}")]
  public class WorkTabProjectBrowser : Tortadex.Application.ExecuteWorkTab
  {
    /// <summary>
    /// Suppression counter rather than a flag, so nested suppressions can overlap. SelectionChanged
    /// does nothing while it is above zero.
    /// </summary>
    private int _DisableSelectionChangeTrigger;
    /// <summary>
    /// Created lazily by the ItemBrowser property and then reused for every single-item selection.
    /// </summary>
    private UcItemBrowser _ItemBrowser;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Splitter splitterTreeContent;
    private System.Windows.Forms.Panel panelContent;
    private System.Windows.Forms.Panel panelTree;
    private UcProjectTree projectTree;
    private System.Windows.Forms.Panel panelTopInfo;
    /// <summary>
    /// Its Controller is assigned in the Load handler from the module's shared resources, not in
    /// the designer code.
    /// </summary>
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    /// <summary>
    /// The one popup used for the header menu, the keyboard context menu and the create menu. Its
    /// item links are cleared before each new menu is built into it.
    /// </summary>
    private DevExpress.XtraBars.PopupMenu popupMenuTopInfo;
    private ModuleIndex moduleIndex;
    private System.Windows.Forms.Label label_DateOfChange;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label_SelectedModified;
    private System.Windows.Forms.Label label_SelectedType;
    private System.Windows.Forms.Label label_InfoOneLine;
    private System.Windows.Forms.Splitter splitterVersions;
    private DevExpress.XtraEditors.LookUpEdit edit_Lang;
    /// <summary>
    /// Row source for the language lookup. It is bound at design time and again to its Table when
    /// the tab loads.
    /// </summary>
    private SharedDataSelectLanguage sd_SelectLanguage;
    /// <summary>
    /// Holds every Lang_ string. Each of them gets its text from the tab's resources in
    /// InitializeComponent and is then used as a plain string or a format pattern.
    /// </summary>
    private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
    private Zenrilin.Windows.Forms.LocalizableString Lang_MapUrl;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Rename;
    private Zenrilin.Windows.Forms.LocalizableString Lang_DisplayItemInBrowser;
    private Zenrilin.Windows.Forms.LocalizableString Lang_DirAttributes;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CopyObject;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Delete;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Error;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CopyGuid;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ConfirmDelete;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Question;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Copy;
    private Zenrilin.Windows.Forms.LocalizableString Lang_CreateNewBasic;
    private Zenrilin.Windows.Forms.LocalizableString Lang_RefreshRoot;
    private Zenrilin.Windows.Forms.LocalizableString Lang_FindItem;
    private Zenrilin.Windows.Forms.LocalizableString Lang_TabName;
    private Zenrilin.Windows.Forms.LocalizableString Lang_TabNameFull;
    private Zenrilin.Windows.Forms.LocalizableString Lang_SelectedObjects;
    private Zenrilin.Windows.Forms.LocalizableString Lang_NoObjectSelected;
    private Zenrilin.Windows.Forms.LocalizableString Lang_NewBaseObject;
    private Zenrilin.Windows.Forms.LocalizableString Lang_NewElement;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Duplicity_Caption;
    private Zenrilin.Windows.Forms.LocalizableString Lang_Duplicity_Message;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ItemChangeGuidConfirm;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ItemChangeGuid;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ItemChangeGuidError;
    private Zenrilin.Windows.Forms.LocalizableString Lang_ValueIsNotGuid_Message;

    public WorkTabProjectBrowser()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Order matters here. The language picker is set up first, so the tree's language context
    /// follows it. Then the bar controller is assigned, the tree's detail mode is chosen from the
    /// "admin_content" permission, and the tree is filled. The header is updated last, once the
    /// tree has a selection state.
    /// </summary>
    private void TestWorkTab_Load(object sender, EventArgs e)
    {
      edit_Lang.Properties.DataSource = sd_SelectLanguage.Table;

      if (Project.Instance.IsProjectMultilanguage)
      {
        edit_Lang.Visible = true;

        String lLang = Client.User.Configuration.UserConfiguration.Instance.UserLanguage;
        // The null-conditional makes a null language compare as false, just like an empty one. So
        // null or "" both become DBNull.Value, which the picker shows as its null text, and "de"
        // stays "de".
        edit_Lang.EditValue = lLang?.Length > 0 ? (object)lLang : DBNull.Value;
      }
      else
      {
        edit_Lang.Visible = false;
        // In a single-language project the picker is hidden and forced to no value, so
        // GetSelectedContextLanguage falls back to the any-language identifier.
        edit_Lang.EditValue = DBNull.Value;
      }

      barManager.Controller = moduleIndex.SharedResources.BarAndDockingControllerMain;

      projectTree.ShowDetails = Project.Instance.CheckEasyWebPermSystem("admin_content");
      projectTree.InitTree();

      UpdateSelectionInfo();
    }

    /// <summary>
    /// Raises the suppression counter while the tree's language context is set, so any selection
    /// change fired during that step is ignored. Then it refreshes the header and content once with
    /// the new language. The finally block lowers the counter even if the setter throws; a counter
    /// left above zero would silence every later selection change.
    /// </summary>
    private void edit_Lang_EditValueChanged(object sender, EventArgs e)
    {
      _DisableSelectionChangeTrigger++;
      try
      {
        projectTree.LangContext = GetSelectedContextLanguage();
      }
      finally
      {
        _DisableSelectionChangeTrigger--;
      }
      SelectionChanged();
    }

    /// <summary>
    /// The editor's Delete button clears the language. That triggers EditValueChanged and so the
    /// any-language fallback.
    /// </summary>
    private void edit_Lang_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      if ((e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete))
      {
        edit_Lang.EditValue = DBNull.Value;
      }
    }

    /// <summary>
    /// Converts the picker value to text (a DBNull value converts to an empty string) and passes it
    /// through EwUtils.LangCorrection. Any result that EwUtils.IsLang rejects becomes
    /// EwUtils.LangAnyIdentifier, so callers always get either a language that passes the check or
    /// that identifier.
    /// </summary>
    public string GetSelectedContextLanguage()
    {
      string lLang = EwUtils.LangCorrection(Convert.ToString(edit_Lang.EditValue));
      if (!EwUtils.IsLang(lLang))
      {
        lLang = EwUtils.LangAnyIdentifier;
      }

      return lLang;
    }

    private void projectTree_ItemPopupConstruct(object sender, PopupMenuItems items)
    {
      ConstructContextMenu(items);
    }

    /// <summary>
    /// Builds one item menu in a fixed order: the create submenu, the tree's base actions, then the
    /// manipulation items. The manipulation step marks a divider after whatever is already in the
    /// menu, so it has to run last.
    /// </summary>
    private void ConstructContextMenu(PopupMenuItems items)
    {
      projectTree.PopupMenuConstructItemCreate(items, false, item_OnExecuteSubItem);
      projectTree.PopupMenuConstructItemBaseActions(items);
      PopupConstruct_ItemManipulation(items);
    }

    /// <summary>
    /// Adds only the commands the selected node allows. Nothing is added without a selection, and
    /// most items also need an editor type. Edit permission gates URL maps, rename and folder
    /// properties. Trash lists get no rename, copy or delete. Delete appears only for end nodes
    /// that have Remove permission.
    /// </summary>
    private void PopupConstruct_ItemManipulation(PopupMenuItems aItems)
    {
      IProjectTreeNode lSelItem = projectTree.SelectedNode;
      if (lSelItem != null)
      {
        bool lSelItemCanEdit = lSelItem.CheckPerm(ItemPermission.Edit);
        bool lSelItemCanDelete = lSelItem.CheckPerm(ItemPermission.Remove);

        if (lSelItem.ItemEditorType != null && lSelItemCanEdit)
        {
          if ((lSelItem.ItemEditorType.ItemFlags & ItemTypeFlags.SupportUrlMaps) == ItemTypeFlags.SupportUrlMaps)
          {
            aItems.CreateItem(Lang_MapUrl, pi_OnExecute_ItemManipulation, "edit_url_maps", Icons.ActionImages.Link);
          }
        }

        if (lSelItem.ItemEditorType != null)
        {
          if (lSelItem.ItemEditorType.ItemFlags.HasFlag(ItemTypeFlags.SupportPreviewInBrowser))
          {
            PopupMenuItem i = aItems.CreateItem(Lang_DisplayItemInBrowser, pi_OnExecute_ItemManipulation, "show_in_browser", Icons.ActionImages.Earth);
            i.DividerBefore = true;
          }

          if ((lSelItem.ItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) != ItemTypeFlags.IsListOfTrash)
          {
            // Copying needs Edit on the item and Add on its parent, or no parent at all. So a
            // root-level item with Edit rights can be cloned, while an item whose parent lacks Add
            // cannot.
            bool lCanUserAddObjects = lSelItem.CheckPerm(ItemPermission.Edit) && ((lSelItem.Parent == null) || lSelItem.Parent.CheckPerm(ItemPermission.Add));
            if (lSelItemCanEdit || lCanUserAddObjects)
            {
              aItems.CreateDivider();

              if (lSelItemCanEdit)
              {
                aItems.CreateItem(Lang_Rename, pi_OnExecute_ItemManipulation, "rename", Icons.ActionImages.Rename);

                // Folder attributes need both Edit on the item and the content-admin permission.
                if ((lSelItem.ItemEditorType.ItemFlags & ItemTypeFlags.IsFolder) == ItemTypeFlags.IsFolder && PermsHelper.PermAdminContent)
                {
                  aItems.CreateItem(Lang_DirAttributes, pi_OnExecute_ItemManipulation, "folder_props");
                }
              }

              if (lCanUserAddObjects && lSelItem.ItemEditorType.ItemTypeIsCloneable)
              {
                aItems.CreateItem(Lang_CopyObject, pi_OnExecute_ItemManipulation, "clone_object", Icons.ActionImages.Copy);
              }
            }

            if (lSelItem.IsEndNode && lSelItemCanDelete)
            {
              PopupMenuItem i = aItems.CreateItem(Lang_Delete, pi_OnExecute_ItemManipulation, "delete", Icons.ActionImages.Delete);
              i.DividerBefore = true;
            }
          }
        }

        if (PermsHelper.CanCopyIdentifiers)
        {
          // Adds a divider after the last item already in the menu, if there is one, so the
          // identifier commands form their own group.
          if (aItems.Count > 0)
          {
            aItems[aItems.Count - 1].DividerAfter = true;
          }
          aItems.CreateItem(Lang_CopyGuid, pi_OnExecute_ItemManipulation, "guid_clipboard");
          // Offers to give the item a new GUID only to admin-level users, and only when the
          // clipboard holds text that parses as a GUID different from the selected item's own.
          if (PermsHelper.UserLevelAdmin &&
            Guid.TryParse(Clipboard.GetText(), out Guid lGuidFromClipboard) &&
            lSelItem.GuidItem != lGuidFromClipboard)
          {
            aItems.CreateItem(Lang_ItemChangeGuid, pi_OnExecute_ItemManipulation, "guid_to_item");
          }
        }
      }
    }

    /// <summary>
    /// Every manipulation menu item carries its command string in Tag, so all of them go through
    /// DoAction in the same way the shortcut keys do.
    /// </summary>
    private void pi_OnExecute_ItemManipulation(IPopupMenuItem aPopupMenuItem)
    {
      string lCmd = Convert.ToString(aPopupMenuItem.Tag);
      DoAction(lCmd);
    }

    /// <summary>
    /// Runs a named command against the current tree selection; an unknown name does nothing. Keys
    /// can reach these cases without the menu's checks, so most cases test the selection, editor
    /// type and trash flag again before acting.
    /// </summary>
    private void DoAction(string aAction)
    {
      switch (aAction)
      {
        case "context_menu":
          // Keyboard context menu: it is built the same way as the tree's own popup, plus any
          // items the item's editor adds, and shown at the selected node's location. If the tree
          // reports no location, no menu is shown.
          if ((projectTree.SelectedNode != null) && (projectTree.SelectedNode.ItemEditorType != null) && ((projectTree.SelectedNode.ItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) != ItemTypeFlags.IsListOfTrash))
          {
            Point? lPopupLocation = projectTree.SelectedNodeLocation;
            if (lPopupLocation != null)
            {
              PopupMenuDevExpress lPopup = new PopupMenuDevExpress();
              popupMenuTopInfo.ItemLinks.Clear();

              IProjectTreeNode lSelItem = projectTree.SelectedNode;
              lSelItem?.ItemEditor?.ConstructTreeItemPopup(lPopup);
              ConstructContextMenu(lPopup);

              lPopup.ConstructMenuIntoDevExpress(popupMenuTopInfo.ItemLinks);
              popupMenuTopInfo.ShowPopup(barManager, lPopupLocation.Value);
            }
          }
          break;

        case "create":
          // Shows only the create submenu, and only when the node has Add permission. The popup is
          // placed 58 pixels (40 + 18) below the node's location after converting it to screen
          // coordinates.
          if ((projectTree.SelectedNode != null) && (projectTree.SelectedNode.ItemEditorType != null) && ((projectTree.SelectedNode.ItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) != ItemTypeFlags.IsListOfTrash))
          {
            Point? lPopupLocation = projectTree.SelectedNodeLocation;
            if (lPopupLocation != null)
            {
              PopupMenuDevExpress lPopup = new PopupMenuDevExpress();
              popupMenuTopInfo.ItemLinks.Clear();

              IProjectTreeNode lSelItem = projectTree.SelectedNode;
              if (lSelItem != null && lSelItem.CheckPerm(ItemPermission.Add))
              {
                lSelItem.PopupMenuConstructItemCreate(lPopup, true, item_OnExecuteSubItem);

                lPopup.ConstructMenuIntoDevExpress(popupMenuTopInfo.ItemLinks);
                popupMenuTopInfo.ShowPopup(barManager, PointToScreen(new Point(lPopupLocation.Value.X, lPopupLocation.Value.Y + 40 + 18)));
              }
            }
          }
          break;

        case "delete":
          if ((projectTree.SelectedNode != null) && (projectTree.SelectedNode.ItemEditorType != null) && ((projectTree.SelectedNode.ItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) != ItemTypeFlags.IsListOfTrash) && projectTree.SelectedNode.IsEndNode)
          {
            // Deletes only on Yes. No and Cancel both leave the item in place. The confirmation
            // pattern gets the node's name as its only argument.
            if (MessageBox.Show(string.Format(Lang_ConfirmDelete, projectTree.SelectedNode.Name), Lang_Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
              Project.Instance.ItemDelete(projectTree.SelectedNodeGuid);
            }
          }
          break;

        case "rename":
          if ((projectTree.SelectedNode != null) && (projectTree.SelectedNode.ItemEditorType != null) && ((projectTree.SelectedNode.ItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) != ItemTypeFlags.IsListOfTrash))
          {
            // Passes the node itself as the current item, so the name check in PromptNewItemName
            // knows which item is being renamed.
            string lName = PromptNewItemName(projectTree.SelectedNode.Name, projectTree.SelectedNode.Parent, projectTree.SelectedNode);
            if (lName != null)
            {
              Project.Instance.ItemRename(projectTree.SelectedNodeGuid, lName);
            }
          }
          break;

        case "edit_url_maps":
          {
            IProjectTreeNode lCurItem = projectTree.SelectedNode;
            if ((lCurItem != null) && (lCurItem.ItemEditorType != null))
            {
              if ((lCurItem.ItemEditorType.ItemFlags & ItemTypeFlags.SupportUrlMaps) == ItemTypeFlags.SupportUrlMaps)
              {
                // The dialog gets the same context language the content panel uses.
                FormItemUrlMapsEditorDialog.ExecuteUrlMapDialog(lCurItem, GetSelectedContextLanguage());
              }
            }
            break;
          }

        case "folder_props":
          if ((projectTree.SelectedNode != null) && (projectTree.SelectedNode.ItemEditorType != null) && ((projectTree.SelectedNode.ItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) != ItemTypeFlags.IsListOfTrash))
          {
            // The dialog starts from the node's current section and language, and the project is
            // updated only if the dialog is confirmed.
            using (Dialogs.DialogItemFolderProperties Dialog = new Dialogs.DialogItemFolderProperties())
            {
              Dialog.Section = projectTree.SelectedNode.GuidSection;
              Dialog.Lang = projectTree.SelectedNode.Lang;
              
              if (Dialog.Execute())
              {
                Project.Instance.ItemSetFolderProperties(projectTree.SelectedNodeGuid, Dialog.Section, Dialog.Lang);
              }
            }
          }
          break;


        // Reloads the children of the selected node. The header menu's refresh passes null instead
        // of a GUID.
        case "refresh_node":
          Project.Instance.ReloadNodeSubNodes(projectTree.SelectedNodeGuid);
          break;

        case "find_item":
          FindItem();
          break;

        case "guid_clipboard":
          Guid lGuid = projectTree.SelectedNodeGuid;
          Clipboard.SetText(lGuid.ToString());
          break;

        case "guid_to_item":
          {
            // Reads the clipboard again when the command runs, so the GUID shown in the
            // confirmation and applied is whatever the clipboard holds now, not when the menu was
            // built.
            Guid lGuidParsed = Guid.Parse(Clipboard.GetText());
            Guid lGuidItem = projectTree.SelectedNodeGuid;
            if (MessageBox.Show(string.Format(Lang_ItemChangeGuidConfirm, projectTree.SelectedNode.Name, lGuidItem.ToString().ToUpper(), lGuidParsed.ToString().ToUpper()), Lang_Question, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
              Project.Instance.ItemChangeGuid(lGuidItem, lGuidParsed);
              // Moves the tree selection to the new GUID so the same item stays selected after its
              // identifier changes.
              projectTree.SelectedNodeGuid = lGuidParsed;
            }
            break;
          }

        case "clone_object":
          if (projectTree.SelectedNode != null && projectTree.SelectedNode.ItemEditorType != null && projectTree.SelectedNode.ItemEditorType.ItemTypeIsCloneable)
          {
            // The suggested name comes from the Lang_Copy pattern with the source name as its
            // argument. The clone is created under the source's parent and then selected.
            string lNameToClone = string.Format(Lang_Copy, projectTree.SelectedNode.Name);
            // The copy is a new item, so the source's own name counts as taken.
            string lName = PromptNewItemName(lNameToClone, projectTree.SelectedNode.Parent);
            if (lName != null)
            {
              Guid lGuid2 = Project.Instance.ItemClone(projectTree.SelectedNode.GuidParent, projectTree.SelectedNodeGuid, lName);

              SelectNewItem(lGuid2);
            }
          }
          break;

        case "show_in_browser":
          {
            IProjectTreeNode lCurItem = projectTree.SelectedNode;
            if ((lCurItem != null) && (lCurItem.ItemEditorType != null) && (lCurItem.ItemEditorType.ItemFlags.HasFlag(ItemTypeFlags.SupportPreviewInBrowser)))
            {
              // An empty language falls back to the project's default language, unlike
              // GetSelectedContextLanguage, which falls back to the any-language identifier. With
              // the language "en" the address is the project HTTP root followed by "ew/", the
              // item's GUID, "-en".
              string lLang = EwUtils.LangCorrection(Convert.ToString(edit_Lang.EditValue));
              lLang = (lLang.Length == 0) ? Project.Instance.LangDefault : lLang;

              string lUrl = Project.Instance.ProjectHttpRootPath + "ew/" + lCurItem.ItemEditor.GuidItem.ToString() + "-" + lLang;

              try
              {
                // Hands the address to the shell to open. Any failure is caught and reported with
                // the address in the message instead of being thrown.
                System.Diagnostics.Process.Start(lUrl);
              }
              catch
              {
                ErrorHandlingManager.ShowMessageBox(
                  string.Format(Properties.Resources.Error_EwObjectsManager_OpenDefaultPreviewInWebBrowser, lUrl));
              }
            }
            break;
          }
      }
    }

    /// <summary>
    /// Right-clicking the header strip or any of its labels (all wired to this handler) opens the
    /// root menu. Users who may create at root first get one entry per user-creatable, non-trash
    /// item type allowed under "_root_", sorted by IItemEditorTypeComparerDescription. Find and
    /// Refresh entries follow, each after a divider.
    /// </summary>
    private void panelTopInfo_MouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        PopupMenuDevExpress lPopup = new PopupMenuDevExpress();
        popupMenuTopInfo.ItemLinks.Clear();

        if (PermsHelper.CanCreateItemsRoot)
        {
          ArrayList lItemsEditorTypes = new ArrayList();
          IItemEditorType[] lItemEditorTypes = Project.Instance.GetItemEditorKnownTypes();
          foreach (IItemEditorType lItemEditorType in lItemEditorTypes)
          {
            if (lItemEditorType.IsRelevantParentType(("_root_")) && lItemEditorType.CanCreateByUser)
            {
              bool isTrash = (lItemEditorType.ItemFlags & ItemTypeFlags.IsListOfTrash) == ItemTypeFlags.IsListOfTrash;
              if (!isTrash)
              {
                lItemsEditorTypes.Add(lItemEditorType);
              }
            }
          }
          IItemEditorType[] lItemsEditorTypesArr = (IItemEditorType[])lItemsEditorTypes.ToArray(typeof(IItemEditorType));
          Array.Sort(lItemsEditorTypesArr, new IItemEditorTypeComparerDescription());
          foreach (IItemEditorType lItemEditor in lItemsEditorTypesArr)
          {
            PopupMenuItem lMi = lPopup.CreateItem(string.Format(Lang_CreateNewBasic, lItemEditor.ItemTypeDescription));
            lMi.Glyph = lItemEditor.Icon;
            // The item's Tag carries the type itself, which item_OnExecuteRootItemCreate casts
            // back to decide what to create.
            lMi.Tag = lItemEditor;
            lMi.OnExecute += item_OnExecuteRootItemCreate;
          }
        }

        PopupMenuItem lMiFindItem = lPopup.CreateItem(Lang_FindItem, item_OnExecuteRootFindItem, "find_item", Icons.ActionImages.Find);
        lMiFindItem.DividerBefore = true;

        PopupMenuItem lMiRefresh = lPopup.CreateItem(Lang_RefreshRoot, item_OnExecuteRootNodeRefresh, "refresh_node", Icons.ActionImages.Refresh);
        lMiRefresh.DividerBefore = true;

        lPopup.ConstructMenuIntoDevExpress(popupMenuTopInfo.ItemLinks);
        popupMenuTopInfo.ShowPopup(Control.MousePosition);
      }
    }

    public override string TabName
    {
      get
      {
        return Lang_TabName;
      }
    }

    public override string TabNameFull
    {
      get
      {
        return Lang_TabNameFull;
      }
    }

    /// <summary>
    /// Header layout for zero or several selected items: the detail labels are hidden and a single
    /// text line is shown.
    /// </summary>
    private void SetSelectionInfo_OneLine(string aText)
    {
      label_DateOfChange.Visible = false;
      label4.Visible = false;
      label_SelectedModified.Visible = false;
      label_SelectedType.Visible = false;
      label_InfoOneLine.Visible = true;
      label_InfoOneLine.Text = aText;
    }

    /// <summary>
    /// Header layout for exactly one selected item: the detail labels are shown and filled, and the
    /// one-line text is hidden. If the selection is gone the labels become visible but keep their
    /// old text.
    /// </summary>
    private void SetSelectionInfo_OneItem()
    {
      IProjectTreeNode lItem = projectTree.SelectedNode;
      
      label_DateOfChange.Visible = true;
      label4.Visible = true;
      label_SelectedModified.Visible = true;
      label_SelectedType.Visible = true;
      label_InfoOneLine.Visible = false;

      if (lItem != null)
      {
        // An item that was never modified (no date, or DateTime.MinValue) shows its creation time
        // instead.
        if (lItem.Modified.GetValueOrDefault() == DateTime.MinValue)
        {
          label_SelectedModified.Text = Convert.ToString(lItem.Created);
        }
        else
        {
          label_SelectedModified.Text = Convert.ToString(lItem.Modified);
        }

        if (lItem.ItemEditorType != null)
        {
          // Prefers the editor type's description and falls back to the raw type name when the
          // node has no editor type.
          label_SelectedType.Text = lItem.ItemEditorType.ItemTypeDescription;
        }
        else
        {
          label_SelectedType.Text = lItem.ItemTypeName;
        }
      }
    }

    /// <summary>
    /// Creates the item browser on first use, docked to fill its parent, and returns the same
    /// instance afterwards.
    /// </summary>
    public UcItemBrowser ItemBrowser
    {
      get
      {
        if (_ItemBrowser == null)
        {
          _ItemBrowser = new UcItemBrowser();
          _ItemBrowser.Dock = DockStyle.Fill;
          _ItemBrowser.Visible = true;
        }

        return _ItemBrowser;
      }
    }

    /// <summary>
    /// Clears the content panel, points the shared item browser at the selected node in the current
    /// context language, and adds the browser back.
    /// </summary>
    private void SetItemPanels_OneItem()
    {
      IProjectTreeNode lItem = projectTree.SelectedNode;

      panelContent.Controls.Clear();
      ItemBrowser.SetView(lItem, GetSelectedContextLanguage());
      panelContent.Controls.Add(ItemBrowser);
    }

    private void SetItemPanels_MoreItems()
    {
      panelContent.Controls.Clear();
      splitterVersions.Visible = false;
    }

    private void SetItemPanels_NoItems()
    {
      panelContent.Controls.Clear();
      splitterVersions.Visible = false;
    }

    /// <summary>
    /// Chooses the header text from the tree's selection count. Zero shows the "no object" text,
    /// one shows the item details, and three fills the Lang_SelectedObjects pattern with 3.
    /// </summary>
    public void UpdateSelectionInfo()
    {
      if (projectTree.SelectedCount > 0)
      {
        if (projectTree.SelectedCount == 1)
        {
          SetSelectionInfo_OneItem();
        }
        else
        {
          SetSelectionInfo_OneLine(string.Format(Lang_SelectedObjects, projectTree.SelectedCount));
        }
      }
      else
      {
        SetSelectionInfo_OneLine(Lang_NoObjectSelected);
      }
    }

    /// <summary>
    /// Keeps the header and the content panel in step with the tree whenever the suppression
    /// counter is zero. One selected item shows the item browser; none or several leave the content
    /// panel empty and hide the versions splitter.
    /// </summary>
    private void SelectionChanged()
    {
      if (_DisableSelectionChangeTrigger == 0)
      {
        UpdateSelectionInfo();

        if (projectTree.SelectedCount > 0)
        {
          if (projectTree.SelectedCount == 1)
          {
            SetItemPanels_OneItem();
          }
          else
          {
            SetItemPanels_MoreItems();
          }
        }
        else
        {
          SetItemPanels_NoItems();
        }
      }
    }

    private void projectTree_ProjectTreeSelectionChanged(UcProjectTree aSender)
    {
      SelectionChanged();
    }

    /// <summary>
    /// Saves the tree panel width under section "tree_panel", key "width".
    /// </summary>
    private void IcarusWebPro_ProjectBrowser_WorkTab_OnStateWrite(StateReadWriteEventArgs e)
    {
      e.StateReadWrite.Write("tree_panel", "width", panelTree.Width);
    }

    private void IcarusWebPro_ProjectBrowser_WorkTab_OnStateRead(StateReadWriteEventArgs e)
    {
      // Reads the saved width, keeping the current width as the default when nothing was saved.
      panelTree.Width = e.StateReadWrite.ReadInt("tree_panel", "width", panelTree.Width);
    }

    /// <summary>
    /// Checks the name against the root node's children, creates an item of the type taken from the
    /// menu item's Tag under the root, and selects it. Cancelling the name prompt creates nothing.
    /// </summary>
    private void item_OnExecuteRootItemCreate(IPopupMenuItem aPopupMenuItem)
    {
      string lName = PromptNewItemName(Lang_NewBaseObject, Project.Instance.RootNode, null);
      if (lName != null)
      {
        IItemEditorType lItemEditorType = (IItemEditorType)aPopupMenuItem.Tag;
        Guid lGuidNew = Project.Instance.ItemCreate(Project.Instance.RootNode.GuidItem, lItemEditorType, lName);

        SelectNewItem(lGuidNew);
      }
    }

    private void item_OnExecuteRootNodeRefresh(IPopupMenuItem aPopupMenuItem)
    {
      Project.Instance.ReloadNodeSubNodes(null);
    }

    private void item_OnExecuteRootFindItem(IPopupMenuItem aPopupMenuItem)
    {
      FindItem();
    }

    /// <summary>
    /// Looks an item up by GUID. If the clipboard holds a GUID, the dialog starts with it,
    /// otherwise empty. Text that does not parse shows the not-a-GUID message. If setting the tree
    /// selection throws, the exception's message is shown instead. Nothing is shown when no message
    /// was set.
    /// </summary>
    private void FindItem()
    {
      using (Dialogs.DialogItemName Dialog = new Dialogs.DialogItemName())
      {
        string lGuid = "";
        if (Guid.TryParse(Clipboard.GetText(), out Guid parsedGuid))
          lGuid = parsedGuid.ToString();
        Dialog.NameValue = lGuid;
        Dialog.NameType = Dialogs.DialogItemNameType.Guid;

        if (Dialog.Execute())
        {
          lGuid = Dialog.NameValue;
          string lErrorMessage = "";

          if(!Guid.TryParse(lGuid, out Guid guidItem))
          {
            lErrorMessage = Lang_ValueIsNotGuid_Message;
          }
          else
          {
            try
            {
              projectTree.SelectedNodeGuid = guidItem;
            }
            catch(Exception e)
            {
              lErrorMessage = e.Message;
            }
          }

          if (!string.IsNullOrWhiteSpace(lErrorMessage))
          {
            MessageBox.Show(lErrorMessage, Lang_Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
    }

    /// <summary>
    /// Creates an item under the selected node. The menu item's Tag must hold the IItemEditorType
    /// to create, since it is cast directly.
    /// </summary>
    private void item_OnExecuteSubItem(IPopupMenuItem aPopupMenuItem)
    {
      string lName = PromptNewItemName(Lang_NewElement, projectTree.SelectedNode, null);
      if (lName != null)
      {
        IItemEditorType lItemEditorType = (IItemEditorType)aPopupMenuItem.Tag;
        Guid lGuidNew = Project.Instance.ItemCreate(projectTree.SelectedNode.GuidItem, lItemEditorType, lName);

        SelectNewItem(lGuidNew);
      }
    }

    /// <summary>
    /// Expands the selected node before selecting a new item that has a parent, so a new child can
    /// be shown; items with an empty parent GUID are selected without expanding.
    /// </summary>
    private void SelectNewItem(Guid aGuid)
    {
      if (Project.Instance[aGuid].GuidParent != Guid.Empty)
      {
        projectTree.SelectedNodeExpand();
      }

      projectTree.SelectNode(aGuid);
    }

    /// <summary>
    /// Opens the name dialog with the template and repeats until the project accepts the entered
    /// name under the given parent or the user cancels. A rejected name shows the duplicate warning
    /// and reopens the same dialog. Cancelling returns null, so every caller treats null as "do
    /// nothing".
    /// </summary>
    private string PromptNewItemName(string aNameTemplate, IProjectTreeNode aProjectTreeNodeParent, IProjectTreeNode aProjectTreeNodeCurrent=null)
    {
      using (Dialogs.DialogItemName Dialog = new Dialogs.DialogItemName())
      {
        Dialog.NameValue = aNameTemplate;

        while (true)
        {
          if (!Dialog.Execute())
          {
            break;
          }

          if (Project.Instance.ItemCheckCanUseName(aProjectTreeNodeParent.GuidItem, Dialog.NameValue, aProjectTreeNodeCurrent?.GuidItem))
          {
            return Dialog.NameValue;
          }

          MessageBox.Show(Lang_Duplicity_Message, Lang_Duplicity_Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        return null;
      }
    }

    /// <summary>
    /// Maps tree shortcut keys to DoAction commands. Each key is tested separately with exact
    /// modifiers, so for example Shift+F2 renames nothing.
    /// </summary>
    private void projectTree_KeyAction(object sender, KeyEventArgs e)
    {
      if (((e.KeyCode == Keys.F10) && (e.Modifiers == Keys.Shift)) || (e.KeyCode == Keys.Apps))
      { //Show ContextMenu
        DoAction("context_menu");
      }

      if ((e.KeyCode == Keys.F4) && (e.Modifiers == Keys.None))
      { //New (Subnode)
        DoAction("create");
      }

      if ((e.KeyCode == Keys.F2) && (e.Modifiers == Keys.None))
      { //Rename
        DoAction("rename");
      }

      if ((e.KeyCode == Keys.Delete) && (e.Modifiers == Keys.None))
      { //Delete
        DoAction("delete");
      }

      if ((e.KeyCode == Keys.F6) && (e.Modifiers == Keys.None))
      { //Map Urls
        DoAction("edit_url_maps");
      }

      if (((e.KeyCode == Keys.F5) && (e.Modifiers == Keys.None)) ||
          ((e.KeyCode == Keys.R) && (e.Modifiers == Keys.Control)))
      { //Refresh Node
        DoAction("refresh_node");
      }

      if ((e.KeyCode == Keys.F) && (e.Modifiers == Keys.Control))
      { //Find Item
        DoAction("find_item");
      }

      if ((e.KeyCode == Keys.C) && (e.Modifiers == Keys.Control))
      { //Copy Guid
        DoAction("guid_clipboard");
      }
    }

    /// <summary>
    /// Disposes the designer container, which holds the bar manager, the popup menu and the
    /// language data, then the base tab.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// Builds the layout from the tab's resources and wires the event flow. The tree sends popup,
    /// key and selection events here, the header panel and its five labels all route right-clicks
    /// to one handler, Load runs the setup, and the state events persist the tree width.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkTabProjectBrowser));
      this.moduleIndex = new ModuleIndex();
      this.splitterTreeContent = new System.Windows.Forms.Splitter();
      this.panelContent = new System.Windows.Forms.Panel();
      this.panelTree = new System.Windows.Forms.Panel();
      this.projectTree = new UcProjectTree();
      this.panelTopInfo = new System.Windows.Forms.Panel();
      this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
      this.sd_SelectLanguage = new SharedDataSelectLanguage(this.components);
      this.label_InfoOneLine = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label_SelectedType = new System.Windows.Forms.Label();
      this.label_SelectedModified = new System.Windows.Forms.Label();
      this.label_DateOfChange = new System.Windows.Forms.Label();
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.popupMenuTopInfo = new DevExpress.XtraBars.PopupMenu(this.components);
      this.splitterVersions = new System.Windows.Forms.Splitter();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_MapUrl = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Rename = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_DisplayItemInBrowser = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_DirAttributes = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_CopyObject = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Delete = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_CopyGuid = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ConfirmDelete = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Question = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Copy = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_CreateNewBasic = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_RefreshRoot = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_FindItem = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_TabName = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_TabNameFull = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_SelectedObjects = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_NoObjectSelected = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_NewBaseObject = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_NewElement = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Duplicity_Caption = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Duplicity_Message = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_Error = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ItemChangeGuid = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ItemChangeGuidConfirm = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ItemChangeGuidError = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_ValueIsNotGuid_Message = new Zenrilin.Windows.Forms.LocalizableString();
      this.panelTree.SuspendLayout();
      this.panelTopInfo.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTopInfo)).BeginInit();
      this.SuspendLayout();
      // 
      // splitterTreeContent
      // 
      this.splitterTreeContent.BackColor = System.Drawing.SystemColors.AppWorkspace;
      resources.ApplyResources(this.splitterTreeContent, "splitterTreeContent");
      this.splitterTreeContent.Name = "splitterTreeContent";
      this.splitterTreeContent.TabStop = false;
      // 
      // panelContent
      // 
      this.panelContent.BackColor = System.Drawing.Color.DimGray;
      resources.ApplyResources(this.panelContent, "panelContent");
      this.panelContent.Name = "panelContent";
      // 
      // panelTree
      // 
      this.panelTree.Controls.Add(this.projectTree);
      this.panelTree.Controls.Add(this.panelTopInfo);
      resources.ApplyResources(this.panelTree, "panelTree");
      this.panelTree.Name = "panelTree";
      // 
      // projectTree
      // 
      this.projectTree.AllowDrag = true;
      this.projectTree.AllowDrop = true;
      resources.ApplyResources(this.projectTree, "projectTree");
      this.projectTree.Name = "projectTree";
      this.projectTree.ShowDetails = true;
      this.projectTree.ItemPopupConstruct += new Zenrilin.Windows.Forms.PopupConstructHandler(this.projectTree_ItemPopupConstruct);
      this.projectTree.KeyAction += new System.Windows.Forms.KeyEventHandler(this.projectTree_KeyAction);
      this.projectTree.ProjectTreeSelectionChanged += new ProjectTreeSelectionChangedHandler(this.projectTree_ProjectTreeSelectionChanged);
      // 
      // panelTopInfo
      // 
      this.panelTopInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(54)))), ((int)(((byte)(113)))));
      this.panelTopInfo.Controls.Add(this.edit_Lang);
      this.panelTopInfo.Controls.Add(this.label_InfoOneLine);
      this.panelTopInfo.Controls.Add(this.label4);
      this.panelTopInfo.Controls.Add(this.label_SelectedType);
      this.panelTopInfo.Controls.Add(this.label_SelectedModified);
      this.panelTopInfo.Controls.Add(this.label_DateOfChange);
      resources.ApplyResources(this.panelTopInfo, "panelTopInfo");
      this.panelTopInfo.Name = "panelTopInfo";
      this.panelTopInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // edit_Lang
      // 
      resources.ApplyResources(this.edit_Lang, "edit_Lang");
      this.edit_Lang.Name = "edit_Lang";
      this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons1"))))});
      this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
      this.edit_Lang.Properties.DataSource = this.sd_SelectLanguage;
      this.edit_Lang.Properties.DisplayMember = "Lang";
      this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
      this.edit_Lang.Properties.ValueMember = "Lang";
      this.edit_Lang.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Lang_Properties_ButtonClick);
      this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_Lang.EditValueChanged += new System.EventHandler(this.edit_Lang_EditValueChanged);
      // 
      // label_InfoOneLine
      // 
      resources.ApplyResources(this.label_InfoOneLine, "label_InfoOneLine");
      this.label_InfoOneLine.ForeColor = System.Drawing.Color.White;
      this.label_InfoOneLine.Name = "label_InfoOneLine";
      this.label_InfoOneLine.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // label4
      // 
      this.label4.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      this.label4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // label_SelectedType
      // 
      resources.ApplyResources(this.label_SelectedType, "label_SelectedType");
      this.label_SelectedType.ForeColor = System.Drawing.Color.White;
      this.label_SelectedType.Name = "label_SelectedType";
      this.label_SelectedType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // label_SelectedModified
      // 
      resources.ApplyResources(this.label_SelectedModified, "label_SelectedModified");
      this.label_SelectedModified.ForeColor = System.Drawing.Color.White;
      this.label_SelectedModified.Name = "label_SelectedModified";
      this.label_SelectedModified.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // label_DateOfChange
      // 
      this.label_DateOfChange.ForeColor = System.Drawing.Color.White;
      resources.ApplyResources(this.label_DateOfChange, "label_DateOfChange");
      this.label_DateOfChange.Name = "label_DateOfChange";
      this.label_DateOfChange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelTopInfo_MouseUp);
      // 
      // barManager
      // 
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.MaxItemId = 0;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // popupMenuTopInfo
      // 
      this.popupMenuTopInfo.Manager = this.barManager;
      this.popupMenuTopInfo.Name = "popupMenuTopInfo";
      // 
      // splitterVersions
      // 
      this.splitterVersions.BackColor = System.Drawing.SystemColors.AppWorkspace;
      resources.ApplyResources(this.splitterVersions, "splitterVersions");
      this.splitterVersions.Name = "splitterVersions";
      this.splitterVersions.TabStop = false;
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_MapUrl);
      this.localizable.Strings.Add(this.Lang_Rename);
      this.localizable.Strings.Add(this.Lang_DisplayItemInBrowser);
      this.localizable.Strings.Add(this.Lang_DirAttributes);
      this.localizable.Strings.Add(this.Lang_CopyObject);
      this.localizable.Strings.Add(this.Lang_Delete);
      this.localizable.Strings.Add(this.Lang_CopyGuid);
      this.localizable.Strings.Add(this.Lang_ConfirmDelete);
      this.localizable.Strings.Add(this.Lang_Question);
      this.localizable.Strings.Add(this.Lang_Copy);
      this.localizable.Strings.Add(this.Lang_CreateNewBasic);
      this.localizable.Strings.Add(this.Lang_RefreshRoot);
      this.localizable.Strings.Add(this.Lang_FindItem);
      this.localizable.Strings.Add(this.Lang_TabName);
      this.localizable.Strings.Add(this.Lang_TabNameFull);
      this.localizable.Strings.Add(this.Lang_SelectedObjects);
      this.localizable.Strings.Add(this.Lang_NoObjectSelected);
      this.localizable.Strings.Add(this.Lang_NewBaseObject);
      this.localizable.Strings.Add(this.Lang_NewElement);
      this.localizable.Strings.Add(this.Lang_Duplicity_Caption);
      this.localizable.Strings.Add(this.Lang_Duplicity_Message);
      this.localizable.Strings.Add(this.Lang_Error);
      this.localizable.Strings.Add(this.Lang_ItemChangeGuid);
      this.localizable.Strings.Add(this.Lang_ItemChangeGuidConfirm);
      this.localizable.Strings.Add(this.Lang_ItemChangeGuidError);
      this.localizable.Strings.Add(this.Lang_ValueIsNotGuid_Message);
      // 
      // localizable strings
      // 
      resources.ApplyResources(this.Lang_MapUrl, "Lang_MapUrl");
      resources.ApplyResources(this.Lang_Rename, "Lang_Rename");
      resources.ApplyResources(this.Lang_DisplayItemInBrowser, "Lang_DisplayItemInBrowser");
      resources.ApplyResources(this.Lang_DirAttributes, "Lang_DirAttributes");
      resources.ApplyResources(this.Lang_CopyObject, "Lang_CopyObject");
      resources.ApplyResources(this.Lang_Delete, "Lang_Delete");
      resources.ApplyResources(this.Lang_CopyGuid, "Lang_CopyGuid");
      resources.ApplyResources(this.Lang_ConfirmDelete, "Lang_ConfirmDelete");
      resources.ApplyResources(this.Lang_Question, "Lang_Question");
      resources.ApplyResources(this.Lang_Copy, "Lang_Copy");
      resources.ApplyResources(this.Lang_CreateNewBasic, "Lang_CreateNewBasic");
      resources.ApplyResources(this.Lang_RefreshRoot, "Lang_RefreshRoot");
      resources.ApplyResources(this.Lang_FindItem, "Lang_FindItem");
      resources.ApplyResources(this.Lang_TabName, "Lang_TabName");
      resources.ApplyResources(this.Lang_TabNameFull, "Lang_TabNameFull");
      resources.ApplyResources(this.Lang_SelectedObjects, "Lang_SelectedObjects");
      resources.ApplyResources(this.Lang_NoObjectSelected, "Lang_NoObjectSelected");
      resources.ApplyResources(this.Lang_NewBaseObject, "Lang_NewBaseObject");
      resources.ApplyResources(this.Lang_NewElement, "Lang_NewElement");
      resources.ApplyResources(this.Lang_Duplicity_Caption, "Lang_Duplicity_Caption");
      resources.ApplyResources(this.Lang_Duplicity_Message, "Lang_Duplicity_Message");
      resources.ApplyResources(this.Lang_Error, "Lang_Error");
      resources.ApplyResources(this.Lang_ItemChangeGuid, "Lang_ItemChangeGuid");
      resources.ApplyResources(this.Lang_ItemChangeGuidConfirm, "Lang_ItemChangeGuidConfirm");
      resources.ApplyResources(this.Lang_ItemChangeGuidError, "Lang_ItemChangeGuidError");
      resources.ApplyResources(this.Lang_ValueIsNotGuid_Message, "Lang_ValueIsNotGuid_Message");
      // 
      // WorkTabProjectBrowser
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.Controls.Add(this.panelContent);
      this.Controls.Add(this.splitterVersions);
      this.Controls.Add(this.splitterTreeContent);
      this.Controls.Add(this.panelTree);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "WorkTabProjectBrowser";
      this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.IcarusWebPro_ProjectBrowser_WorkTab_OnStateRead);
      this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.IcarusWebPro_ProjectBrowser_WorkTab_OnStateWrite);
      this.Load += new System.EventHandler(this.TestWorkTab_Load);
      this.panelTree.ResumeLayout(false);
      this.panelTopInfo.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.popupMenuTopInfo)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
