/*
 * Shows a preview of the current item version's stored image in an embedded HTML view, and lets
 * the user replace that data from a local file or save it to disk. Each toolbar button runs its
 * own path. Assign uploads the chosen file and then reruns InitView. Save downloads the data,
 * picks a file filter from its MIME type, settles any clash with an existing file, and writes the
 * bytes. Refresh only reloads the preview. InitView ties the save button's enabled state to
 * whether the version has data, so it should run after any change to that data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using EasyWeb.Client.Components.HtmlView;
using Zenrilin.Windows.Forms;
using EasyWeb.Client.EwObjects;
using EasyWeb.Interfaces;
using EasyWeb.Client.Dialogs;
using Tortadex.Application;
using Tortadex.SharedItems;
using Zenrilin.IO;
using Zenrilin.Utils;
using MimeTypes;

namespace EasyWeb.Client.Standard.Editors.ImageFileItem
{
  /// <summary>
  /// Основная панель редактора, отображающая предпросмотр картинки и позволяющая загрузить или сохранить картинку.
  /// </summary>
  public class ItemBrowserView_ImageFile : ItemBrowserViewControl
  {
    private IContainer components;
    private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private Bar barTop;
    private BarButtonItem btnAssignImageFromLocal;
    private BarButtonItem btn_DownImage;
    private BarButtonItem btn_Refresh;
    private HtmlViewControl htmlViewControl;
    /// <summary>
    /// Supplies the shared image list that InitializeComponent assigns to the bar manager for the
    /// toolbar glyphs.
    /// </summary>
    private ModuleIndex moduleIndex;
    private LocalizableStringsControl localizable;
    /// <summary>
    /// These localizable texts come from resources. Lang_SaveFileFilterSpecificFormat takes two
    /// arguments, the uppercase extension name and the dotted extension, and Lang_FileExistsAction
    /// takes the target path.
    /// </summary>
    private LocalizableString Lang_SaveFileTitle;
    private LocalizableString Lang_SaveFileFilterAny;
    private LocalizableString Lang_SaveFileFilterSpecificFormat;
    private LocalizableString Lang_FileExists;
    private LocalizableString Lang_FileExistsAction;

    public ItemBrowserView_ImageFile()
    {
      // Must run first, because it creates barManager, which the next lines configure.
      InitializeComponent();
      // The shared bar controller is assigned only at run time; in design mode the bar manager
      // keeps its own.
      if (!TortadexApplication.DesignMode)
      {
        barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
      }
    }

    private void btnAssignFromLocalFile_ItemClick(object sender, ItemClickEventArgs e)
    {
      string vFileName;
      // When this returns false, nothing is uploaded and the view is left unchanged.
      if (Utils.OpenFilePictureDialog(this, out vFileName))
      {
        // Stores the chosen file as the version's data under the same empty name the download and
        // the existence check use. InitView then updates the save button and reloads the preview.
        Project.Instance.VersionUploadData(GuidVersion, new NamedDataFile[] { NamedDataFile.FromFileWithoutLoading(string.Empty, vFileName) });
        InitView();
      }
    }
    private void btn_DownImage_ItemClick(object sender, ItemClickEventArgs e)
    {
      NamedDataFile vDataFile = Project.Instance.VersionDownloadData(GuidVersion, "");

      // With no stored data there is nothing to save, so the button is disabled to match.
      if (vDataFile == null)
      {
        btn_DownImage.Enabled = false;
        return;
      }

      var vSaveFileDialog = new SaveFileDialog();
      vSaveFileDialog.Title = Lang_SaveFileTitle;
      // The dialog's own overwrite prompt is off because an existing file is handled below with
      // replace and keep-both choices.
      vSaveFileDialog.OverwritePrompt = false;
      vSaveFileDialog.AddExtension = true;

      string vFilter;
      string vExt = "";
      try
      {
        // An unknown MIME type throws ArgumentException; vExt then stays empty and the generic
        // filter is used.
        vExt = MimeTypeMap.GetExtension(vDataFile.Mime);
      }
      catch (ArgumentException) { }
      if (vExt == "")
      {
        vFilter = Lang_SaveFileFilterAny;
      }
      else
      {
        // vExt carries its leading dot, so ".png" passes "PNG" as the first argument and ".png" as
        // the second.
        vFilter = string.Format(Lang_SaveFileFilterSpecificFormat, vExt.Substring(1).ToUpper(), vExt);
      }
      vSaveFileDialog.Filter = vFilter;
      // Cancelling the dialog leaves the disk untouched.
      if (vSaveFileDialog.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }
      string vFileName = vSaveFileDialog.FileName;
      if (File.Exists(vFileName))
      {
        // TopMost and CenterParent keep the prompt in front of this editor, and its Result chooses
        // among the cases below.
        var vDlg = new DialogFileExists(Lang_FileExists, true, true, false);
        vDlg.TopMost = true;
        vDlg.InitPrompt(string.Format(Lang_FileExistsAction, vFileName));
        vDlg.StartPosition = FormStartPosition.CenterParent;
        vDlg.ShowDialog(this);
        switch (vDlg.Result)
        {
          case DialogFileExistsResult.Cancel:
            return;
          case DialogFileExistsResult.Overwrite:
            // The old file is removed before a new one is created at the same path.
            File.Delete(vFileName);
            break;
          case DialogFileExistsResult.RenameAutomagic:
            int? vFileIndex = FileUtils.ResolveNextFileIndex(vFileName, true);
            // Inserts the index before the extension, so "photo.png" with index 2 becomes "photo
            // (2).png". A null index leaves the name unchanged.
            vFileName = Path.Combine(Path.GetDirectoryName(vFileName), Path.GetFileNameWithoutExtension(vFileName) + (vFileIndex.HasValue ? " (" + vFileIndex + ")" : "") + Path.GetExtension(vFileName));
            break;
          default:
            // Any other result stops here before a file is written.
            throw new NotSupportedException("'" + vDlg.Result + "' result is not supported");
        }

      }
      // FileMode.Create truncates an existing file; FileShare.ReadWrite lets other processes open
      // it while it is written.
      using (Stream vStream = new FileStream(vFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
      {
        // The using block disposes the stream even if WriteToStream throws, so a failed write does
        // not leave the file open.
        vDataFile.WriteToStream(vStream);
        vStream.Flush();
        vStream.Close();
      }
    }

    /// <summary>
    /// This runs after an assign. It checks for data under the same empty name used for upload and
    /// download, against the version's object identifier.
    /// </summary>
    public override void InitView()
    {
      // Saving is offered only when the version has stored data.
      btn_DownImage.Enabled = EwObjectsManager.ObjectDataExists(EwObjectIdentifier.GetEwVersionObjectIdentifier(GuidVersion), "");
      SetPreviewHtml();
    }

    private void SetPreviewHtml()
    {
      // Reads ProjectTreeNode.GuidItem, so the tree node must be assigned before InitView or
      // Refresh runs. The URL changes when either the item or the version id changes.
      htmlViewControl.Navigate(HtmlBrowseHelper.GetItemVersionBrowseViewUrl(this.ProjectTreeNode.GuidItem, GuidVersion));
    }

    /// <summary>
    /// Refresh reloads only the preview; the save button keeps its state until InitView runs.
    /// </summary>
    private void btn_Refresh_ItemClick(object sender, ItemClickEventArgs e)
    {
      SetPreviewHtml();
    }

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The container owns the bar manager, which is created with it in InitializeComponent, so
      // disposing it releases the toolbar as well.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager vResources = new System.ComponentModel.ComponentResourceManager(typeof(ItemBrowserView_ImageFile));
      this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
      this.barTop = new DevExpress.XtraBars.Bar();
      this.btn_Refresh = new DevExpress.XtraBars.BarButtonItem();
      this.btnAssignImageFromLocal = new DevExpress.XtraBars.BarButtonItem();
      this.btn_DownImage = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.moduleIndex = new ModuleIndex();
      this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
      this.Lang_SaveFileTitle = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_SaveFileFilterAny = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_SaveFileFilterSpecificFormat = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_FileExists = new Zenrilin.Windows.Forms.LocalizableString();
      this.Lang_FileExistsAction = new Zenrilin.Windows.Forms.LocalizableString();
      this.htmlViewControl = new EasyWeb.Client.Components.HtmlView.HtmlViewControl();
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
      this.SuspendLayout();
      // 
      // barManager
      // 
      this.barManager.AllowCustomization = false;
      this.barManager.AllowMoveBarOnToolbar = false;
      this.barManager.AllowQuickCustomization = false;
      this.barManager.AllowShowToolbarsPopup = false;
      this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barTop});
      this.barManager.DockControls.Add(this.barDockControlTop);
      this.barManager.DockControls.Add(this.barDockControlBottom);
      this.barManager.DockControls.Add(this.barDockControlLeft);
      this.barManager.DockControls.Add(this.barDockControlRight);
      this.barManager.Form = this;
      this.barManager.HideBarsWhenMerging = false;
      this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
      this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnAssignImageFromLocal,
            this.btn_DownImage,
            this.btn_Refresh});
      this.barManager.MaxItemId = 2;
      // 
      // barTop
      // 
      this.barTop.BarName = "topBar";
      this.barTop.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
      this.barTop.DockCol = 0;
      this.barTop.DockRow = 0;
      this.barTop.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barTop.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btn_Refresh),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnAssignImageFromLocal, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btn_DownImage, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
      this.barTop.OptionsBar.AllowQuickCustomization = false;
      this.barTop.OptionsBar.UseWholeRow = true;
      vResources.ApplyResources(this.barTop, "barTop");
      // 
      // btn_Refresh
      // 
      vResources.ApplyResources(this.btn_Refresh, "btn_Refresh");
      this.btn_Refresh.Glyph = ((System.Drawing.Image)(vResources.GetObject("btn_Refresh.Glyph")));
      this.btn_Refresh.Id = 1;
      this.btn_Refresh.Name = "btn_Refresh";
      this.btn_Refresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_Refresh_ItemClick);
      // 
      // btnAssignImageFromLocal
      // 
      vResources.ApplyResources(this.btnAssignImageFromLocal, "btnAssignImageFromLocal");
      this.btnAssignImageFromLocal.Glyph = ((System.Drawing.Image)(vResources.GetObject("btnAssignImageFromLocal.Glyph")));
      this.btnAssignImageFromLocal.Id = 0;
      this.btnAssignImageFromLocal.Name = "btnAssignImageFromLocal";
      this.btnAssignImageFromLocal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnAssignFromLocalFile_ItemClick);
      // 
      // btn_DownImage
      // 
      vResources.ApplyResources(this.btn_DownImage, "btn_DownImage");
      this.btn_DownImage.Id = 0;
      this.btn_DownImage.ImageIndex = 9;
      this.btn_DownImage.Name = "btn_DownImage";
      this.btn_DownImage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_DownImage_ItemClick);
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      vResources.ApplyResources(this.barDockControlTop, "barDockControlTop");
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      vResources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      vResources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      vResources.ApplyResources(this.barDockControlRight, "barDockControlRight");
      // 
      // localizable
      // 
      this.localizable.Strings.Add(this.Lang_SaveFileTitle);
      this.localizable.Strings.Add(this.Lang_SaveFileFilterAny);
      this.localizable.Strings.Add(this.Lang_SaveFileFilterSpecificFormat);
      this.localizable.Strings.Add(this.Lang_FileExists);
      this.localizable.Strings.Add(this.Lang_FileExistsAction);
      vResources.ApplyResources(this.Lang_SaveFileTitle, "Lang_SaveFileTitle");
      vResources.ApplyResources(this.Lang_SaveFileFilterAny, "Lang_SaveFileFilterAny");
      vResources.ApplyResources(this.Lang_SaveFileFilterSpecificFormat, "Lang_SaveFileFilterSpecificFormat");
      vResources.ApplyResources(this.Lang_FileExists, "Lang_FileExists");
      vResources.ApplyResources(this.Lang_FileExistsAction, "Lang_FileExistsAction");
      // 
      // htmlViewControl
      // 
      vResources.ApplyResources(this.htmlViewControl, "htmlViewControl");
      this.htmlViewControl.Name = "htmlViewControl";
      // 
      // ItemBrowserView_ImageFile
      // 
      this.BackColor = System.Drawing.SystemColors.Control;
      this.Controls.Add(this.htmlViewControl);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "ItemBrowserView_ImageFile";
      vResources.ApplyResources(this, "$this");
      ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
