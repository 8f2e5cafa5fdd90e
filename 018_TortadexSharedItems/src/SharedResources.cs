/*
 * Holds one shared set of UI resources (an image list, a matching image collection, style
 * controllers for edits, buttons and check boxes, an editor repository and a bar and docking
 * controller) and hands them out through read-only properties. The static Instance property builds
 * one object on first use. The static SetDefaultStyle methods read that object to give a bar
 * manager the shared images and controller, then pass the bar manager's form on to the control
 * overload.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using Tortadex.Application;
using Zenrilin.Windows.Forms;

namespace Tortadex.SharedItems {
  /// <summary>
  /// Classe que contém todos os recursos compartilhados do sistema
  /// </summary>
  [ProvideClassReferences]
  public partial class SharedResources : System.ComponentModel.Component {

    #region singleton pattern

    /// <summary>
    /// Backing field for Instance; it stays null until Instance is first read, and neither
    /// constructor sets it.
    /// </summary>
    private static SharedResources _Instance;

    #endregion singleton pattern

    #region Constructors

    public SharedResources(System.ComponentModel.IContainer container) {
      // Registering with the container ties the disposal of this component to the disposal of that
      // container.
      container.Add(this);
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      InitializeComponent();
      // CodeInit must run after InitializeComponent, because it reads imageList and
      // imageCollection, which exist only once InitializeComponent has created them.
      CodeInit();
    }

    public SharedResources() {
      //
      // Required for Windows.Forms Class Composition Designer support
      //
      InitializeComponent();
      CodeInit();
    }

    #endregion Constructors

    #region CodeInit

    /// <summary>
    /// Does nothing in design mode. Otherwise it appends each image of imageList to
    /// imageCollection, after the images that imageCollection already loaded from its own resource
    /// stream, so both sources end up in one collection.
    /// </summary>
    private void CodeInit() {
      if (!TortadexApplication.DesignMode) {
        foreach (var image in imageList.Images)
          if (image is Image) imageCollection.AddImage((Image)image);
      }
    }

    #endregion CodeInit

    #region Instance

    public static SharedResources Instance {
      get {
        // Created on first access with the parameterless constructor, so it belongs to no
        // container; later reads return the same object.
        if (_Instance == null)
          _Instance = new SharedResources();
        return _Instance;
      }
    }

    #endregion Instance

    #region SharedImages

    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ImageList SharedImages {
      get { return imageList; }
    }

    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public DevExpress.Utils.ImageCollection SharedImagesCollection {
      get { return imageCollection; }
    }

    #endregion SharedImages

    #region styleControllers

    /// <summary>
    /// Retorna o StyleControllerEdits
    /// </summary>
    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public StyleController StyleControllerEdits {
      get { return styleControllerEdits; }
    }
    /// <summary>
    /// Retorna o StyleControllerButtons
    /// </summary>
    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public StyleController StyleControllerButtons {
      get { return styleControllerButtons; }
    }

    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public StyleController StyleControllerCheckBoxes {
      get { return styleControllerCheckBoxes; }
    }

    #endregion styleControllers

    #region Repositories

    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public PersistentRepository RepositoryBaseEditTypes {
      get { return repositoryBaseEditTypes; }
    }

    #endregion Repositories

    #region Bar Controller
    [ProvideReference]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public BarAndDockingController BarAndDockingControllerMain {
      get { return barAndDockingControllerMain; }
    }

    #endregion Bar Controller

    #region Methods

    /// <summary>
    /// Shorthand that always asks for recursion.
    /// </summary>
    public static void SetDefaultStyle(DevExpress.XtraBars.BarManager aBarManager) {
      SetDefaultStyle(aBarManager, true);
    }

    public static void SetDefaultStyle(DevExpress.XtraBars.BarManager aBarManager, bool aRecurse) {
      // A null bar manager is ignored, so callers need not check for it.
      if (aBarManager == null) return;
      aBarManager.Images = Instance.SharedImages;
      aBarManager.Controller = Instance.BarAndDockingControllerMain;
      // Styling continues on the form that owns the bar manager, with the same recursion flag.
      SetDefaultStyle(aBarManager.Form, aRecurse);
    }

    public static void SetDefaultStyle(Control aControlContainer) {
      SetDefaultStyle(aControlContainer, true);
    }

    #endregion Methods

    #region Dispose

    /// <summary>
    /// Disposing the components container releases each component that InitializeComponent created
    /// with it.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #endregion Dispose

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SharedResources));
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.styleControllerButtons = new DevExpress.XtraEditors.StyleController(this.components);
      this.styleControllerEdits = new DevExpress.XtraEditors.StyleController(this.components);
      this.repositoryBaseEditTypes = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
      this.standardCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.styleControllerCheckBoxes = new DevExpress.XtraEditors.StyleController(this.components);
      this.barAndDockingControllerMain = new DevExpress.XtraBars.BarAndDockingController(this.components);
      this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
      this.defaultToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.styleControllerButtons)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.styleControllerEdits)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.styleControllerCheckBoxes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barAndDockingControllerMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Magenta;
      this.imageList.Images.SetKeyName(0, "refresh");
      this.imageList.Images.SetKeyName(1, "create");
      this.imageList.Images.SetKeyName(2, "edit");
      this.imageList.Images.SetKeyName(3, "save");
      this.imageList.Images.SetKeyName(4, "delete");
      this.imageList.Images.SetKeyName(5, "copy");
      this.imageList.Images.SetKeyName(6, "paste");
      this.imageList.Images.SetKeyName(7, "cut");
      this.imageList.Images.SetKeyName(8, "up");
      this.imageList.Images.SetKeyName(9, "down");
      this.imageList.Images.SetKeyName(10, "recurence");
      this.imageList.Images.SetKeyName(11, "print");
      this.imageList.Images.SetKeyName(12, "note");
      this.imageList.Images.SetKeyName(13, "users");
      this.imageList.Images.SetKeyName(14, "view");
      this.imageList.Images.SetKeyName(15, "switch");
      this.imageList.Images.SetKeyName(16, "export");
      this.imageList.Images.SetKeyName(17, "datagrid");
      this.imageList.Images.SetKeyName(18, "zoom");
      this.imageList.Images.SetKeyName(19, "graph");
      this.imageList.Images.SetKeyName(20, "graph2");
      this.imageList.Images.SetKeyName(21, "folders");
      this.imageList.Images.SetKeyName(22, "import");
      this.imageList.Images.SetKeyName(23, "properties");
      this.imageList.Images.SetKeyName(24, "rename");
      this.imageList.Images.SetKeyName(25, "action");
      this.imageList.Images.SetKeyName(26, "save_green");
      // 
      // styleControllerButtons
      // 
      this.styleControllerButtons.Appearance.BackColor = System.Drawing.SystemColors.Control;
      this.styleControllerButtons.Appearance.BorderColor = System.Drawing.Color.Silver;
      this.styleControllerButtons.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
      this.styleControllerButtons.Appearance.Options.UseBackColor = true;
      this.styleControllerButtons.Appearance.Options.UseBorderColor = true;
      this.styleControllerButtons.Appearance.Options.UseForeColor = true;
      this.styleControllerButtons.Appearance.Options.UseTextOptions = true;
      this.styleControllerButtons.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.styleControllerButtons.LookAndFeel.UseDefaultLookAndFeel = false;
      // 
      // styleControllerEdits
      // 
      this.styleControllerEdits.Appearance.BackColor = System.Drawing.Color.White;
      this.styleControllerEdits.Appearance.BorderColor = System.Drawing.Color.Gainsboro;
      this.styleControllerEdits.Appearance.ForeColor = System.Drawing.Color.Black;
      this.styleControllerEdits.Appearance.Options.UseBackColor = true;
      this.styleControllerEdits.Appearance.Options.UseBorderColor = true;
      this.styleControllerEdits.Appearance.Options.UseForeColor = true;
      this.styleControllerEdits.Appearance.Options.UseTextOptions = true;
      this.styleControllerEdits.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.styleControllerEdits.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.styleControllerEdits.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
      this.styleControllerEdits.AppearanceDisabled.Options.UseBackColor = true;
      this.styleControllerEdits.AppearanceDisabled.Options.UseForeColor = true;
      this.styleControllerEdits.AppearanceDisabled.Options.UseTextOptions = true;
      this.styleControllerEdits.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.styleControllerEdits.AppearanceFocused.BackColor = System.Drawing.Color.Beige;
      this.styleControllerEdits.AppearanceFocused.BorderColor = System.Drawing.Color.Gray;
      this.styleControllerEdits.AppearanceFocused.Options.UseBackColor = true;
      this.styleControllerEdits.AppearanceFocused.Options.UseBorderColor = true;
      this.styleControllerEdits.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
      this.styleControllerEdits.AppearanceReadOnly.Options.UseBackColor = true;
      this.styleControllerEdits.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.styleControllerEdits.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this.styleControllerEdits.LookAndFeel.UseDefaultLookAndFeel = false;
      this.styleControllerEdits.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
      // 
      // repositoryBaseEditTypes
      // 
      this.repositoryBaseEditTypes.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.standardCheck});
      // 
      // standardCheck
      // 
      this.standardCheck.Name = "standardCheck";
      this.standardCheck.ValueChecked = "1";
      this.standardCheck.ValueUnchecked = "0";
      // 
      // styleControllerCheckBoxes
      // 
      this.styleControllerCheckBoxes.Appearance.Options.UseTextOptions = true;
      this.styleControllerCheckBoxes.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.styleControllerCheckBoxes.LookAndFeel.UseDefaultLookAndFeel = false;
      // 
      // barAndDockingControllerMain
      // 
      this.barAndDockingControllerMain.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.barAndDockingControllerMain.LookAndFeel.UseDefaultLookAndFeel = false;
      this.barAndDockingControllerMain.PaintStyleName = "OfficeXP";
      this.barAndDockingControllerMain.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
      this.barAndDockingControllerMain.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
      // 
      // imageCollection
      // 
      this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
      // 
      // toolTipController
      // 
      this.toolTipController.ShowShadow = false;
      // 
      // defaultToolTipController
      // 
      this.defaultToolTipController.DefaultController.ShowShadow = false;
      ((System.ComponentModel.ISupportInitialize)(this.styleControllerButtons)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.styleControllerEdits)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.standardCheck)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.styleControllerCheckBoxes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barAndDockingControllerMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();

    }
    #endregion

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList;
    private StyleController styleControllerButtons;
    private StyleController styleControllerEdits;
    private PersistentRepository repositoryBaseEditTypes;
    private StyleController styleControllerCheckBoxes;
    /// <summary>
    /// Check editor held in repositoryBaseEditTypes whose checked and unchecked values are the
    /// strings "1" and "0", not booleans.
    /// </summary>
    private RepositoryItemCheckEdit standardCheck;
    private BarAndDockingController barAndDockingControllerMain;
    private DevExpress.Utils.ImageCollection imageCollection;
    private DevExpress.Utils.ToolTipController toolTipController;
    private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
    private DevExpress.Utils.DefaultToolTipController defaultToolTipController;
  }
}
