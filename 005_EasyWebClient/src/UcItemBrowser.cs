/*
 * Shows a read-only browser view for one project tree node inside panelContent, picking one of
 * three paths in SetView. A node with an unknown editor type gets a message control. Simple and
 * Complex content opens its first version directly, with the versions panel hidden. Any other
 * content type shows the versions list, and each selection change there rebuilds the view through
 * VersionSelectionChanged. Every displayed control goes through SetBrowserViewControl, which
 * disposes the previous one, so only one browser control is alive at a time.
 */
using System;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using Tortadex.CentaurClient;
using Centaur;
using Centaur.Client;
using Centaur.Client.Core;
using Tortadex.SharedItems;
using Newtonsoft.Json;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using BarManager = Zenrilin.Windows.Forms.DevExpress.BarManager;

namespace EasyWeb.Client
{
  public partial class UcItemBrowser : RefsUserControl
  {
    private string _LanguageContext = string.Empty;

    public UcItemBrowser()
    {
      InitializeComponent();
    }

    private IProjectTreeNode _ProjectTreeNode;
    private ItemBrowserViewControl _ActiveBrowserViewControl;

    public void SetView(IProjectTreeNode aProjectTreeNode, string aLangContext)
    {
      _ProjectTreeNode = aProjectTreeNode;
      _LanguageContext = aLangContext;

      panelContent.Controls.Clear();
      // With no known editor type there is nothing to browse, so the versions panel is hidden as
      // well.
      if (_ProjectTreeNode.IsUnknownItemEditorType)
      {
        var mv = new ItemBrowserViewControlMessage();
        mv.Message = (String)Lang_ItemBrowserViewControlMessage;
        SetBrowserViewControl(mv);

        panelVersions.Visible = false;
        splitterVersions.Visible = false;
        return;
      }

      if ((_ProjectTreeNode.ItemEditorType.ContentType == ItemContentType.Simple) ||
          (_ProjectTreeNode.ItemEditorType.ContentType == ItemContentType.Complex))
      {
        // Only the first entry of the version list is shown for these content types.
        var versions = _ProjectTreeNode.GetVersionGuidList();
        ActivateBrowserView(versions[0], _LanguageContext);

        panelVersions.Visible = false;
        splitterVersions.Visible = false;
        return;
      }

      // For other content types the content pane stays cleared here and is filled by the
      // ItemVersionSelectionChanged handler.
      uc_ContentVersions.InitView(_ProjectTreeNode, _LanguageContext);

      panelVersions.Visible = true;
      splitterVersions.Visible = true;
    }

    private void uc_ContentVersions_ItemVersionSelectionChanged()
    {
      VersionSelectionChanged();
    }

    private void VersionSelectionChanged()
    {
      var version = uc_ContentVersions.SelectedVersion;
      if (version != null)
      {
        var lang = uc_ContentVersions.SelectedVersionLang;
        // A version language that is empty or "any" is replaced by the view's language context, so
        // the browser always gets a concrete language.
        if (string.IsNullOrEmpty(lang) || lang.IsLangAny())
          lang = _LanguageContext;
        ActivateBrowserView(version.Value, lang);
      }
      else
      {
        ActivateBrowserViewNoVersion();
      }
    }

    private void SetBrowserViewControl(ItemBrowserViewControl aControl)
    {
      // The node must be assigned before InitView, which runs before the control is added to the
      // panel.
      aControl.ProjectTreeNode = _ProjectTreeNode;

      panelContent.Controls.Clear();
      aControl.InitView();

      // The old control was already detached by Controls.Clear, so it can be disposed after the
      // new one is initialized.
      if (_ActiveBrowserViewControl != null)
      {
        _ActiveBrowserViewControl.Dispose();
        _ActiveBrowserViewControl = null;
      }

      _ActiveBrowserViewControl = aControl;
      panelContent.Controls.Add(_ActiveBrowserViewControl);
      _ActiveBrowserViewControl.Dock = DockStyle.Fill;
    }

    private void ActivateBrowserView(Guid aGuidVersion, string aLangContext)
    {
      ItemBrowserViewControl control = null;
      // Either a missing editor or an editor returning no browser control falls through to the
      // message below.
      if (_ProjectTreeNode.ItemEditor != null) control = _ProjectTreeNode.ItemEditor.CreateItemBrowserControl();
      if (control != null)
      {
        control.GuidVersion = aGuidVersion;
        control.LangContext = aLangContext;
        SetBrowserViewControl(control);
        return;
      }
      var mi = new ItemBrowserViewControlMessage();
      mi.Message = (String)Lang_ActivateBrowserView_Message;
      SetBrowserViewControl(mi);
    }

    private void ActivateBrowserViewNoVersion()
    {
      var mv = new ItemBrowserViewControlMessage();
      mv.Message = (String)Lang_ActivateBrowserViewNoVersion_Message;
      SetBrowserViewControl(mv);
    }
  }
}
