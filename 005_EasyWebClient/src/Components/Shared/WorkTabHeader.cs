/*
 * Builds the header strip of a work tab: an icon, a bold caption, up to two right-aligned
 * label/value info pairs, and an optional language lookup. In runtime mode the height is fixed at
 * a DPI-scaled 52. The Resize handler restores that height and redoes the info-pair layout. The
 * language row is shown only when it is enabled and, at runtime, the project is multilingual.
 * Changes to edit_Lang raise LanguageCtxChanged, and Lang converts an empty lookup value to "*"
 * through EwUtils.LangOrAnyCorrection. InitializeComponent must run first, because the constructor
 * reads the label text it sets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Tortadex.Application;
using EasyWeb.Client.Components.Edits;
using Zenrilin.Windows.Forms;
using EasyWeb.Interfaces;
using System.Drawing;
using System.Collections.Generic;
using EasyWeb.Client.EwImages;

namespace EasyWeb.Client.Components.Shared
{
  public class WorkTabHeader : UserControlWithState, ILangContextController
  {
    public WorkTabHeader()
    {
      InitializeComponent();
      if (TortadexApplication.RuntimeMode)
      {
        // Keeps the designer placeholder "{ Caption }", so the Caption getter can report an empty
        // string while the label still shows that placeholder.
        _DefaultCaption = labelCaption.Text;
        LanguageSelectionEnabledChanged();
        Resize += WorkTabHeader_Resize;

        // The scaled height is computed once and stored. In design mode no Resize handler is
        // attached, so _ConstHeight stays 0 and is never applied.
        _ConstHeight = ScaleHelper.ScaleDpiY(cHeighOfWorkTab);
        Height = _ConstHeight;
      }
      // Called outside the RuntimeMode check, so the info pairs are also laid out in the designer.
      ValidateInfoValueLabels();
    }

    private void WorkTabHeader_Resize(object sender, EventArgs e)
    {
      ValidateInfoValueLabels();
      Height = _ConstHeight;
    }

    #region Properties
    [Bindable(true)]
    [Category("EasyWeb")]
    [DefaultValue((string)null)]
    [Localizable(true)]
    public new Image Image
    {
      get { return pictureBox.Image; }
      set 
      {
        // A null value clears the picture. Otherwise the image is resized only when its DPI-scaled
        // size differs from its own size; when the sizes match, the same instance is assigned
        // unchanged.
        Image newImage = null;
        if (value != null)
        {
          Size newSize = ScaleHelper.ScaleDpiSize(value.Size);
          if (newSize != value.Size)
          {
            newImage = ImageUtils.ResizeImage(value, newSize, false);
          }
          else
          {
            newImage = value;
          }
        }
        pictureBox.Image = newImage;
      }
    }

    [Bindable(true)]
    [Category("EasyWeb")]
    [DefaultValue("")]
    [Localizable(true)]
    public String Caption
    {
      get 
      {
        // The placeholder counts as no caption, so an unset header reads back as String.Empty.
        if (labelCaption.Text == _DefaultCaption)
        {
          return String.Empty;
        }
        else
        {
          return labelCaption.Text;
        }
      }
      set { labelCaption.Text = value; }
    }

    #region Language context
    
    private bool _LanguageSelectionEnabled = false;
    [Category("EasyWeb")]
    [DefaultValue(false)]
    public bool LanguageSelectionEnabled
    {
      get { return _LanguageSelectionEnabled; }
      set { _LanguageSelectionEnabled = value; LanguageSelectionEnabledChanged(); }
    }

    private bool _CanSelectDefaultLang = false;
    [Category("EasyWeb")]
    [DefaultValue(false)]
    public bool CanSelectDefaultLang
    {
      get { return _CanSelectDefaultLang; }
      // Buttons[1] is the Delete button, the second one added in InitializeComponent. At runtime
      // this setter also resets EditValue from the user's language, and that change can raise
      // LanguageCtxChanged through the EditValueChanged handler.
      set
      {
        _CanSelectDefaultLang = value;
        if (_CanSelectDefaultLang)
          edit_Lang.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
        else
          edit_Lang.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;

        edit_Lang.Properties.Buttons[1].Visible = _CanSelectDefaultLang;

        if (TortadexApplication.RuntimeMode)
        {
          String currLang = Client.User.Configuration.UserConfiguration.Instance.UserLanguage;
          if (value)
          {
            // Null or empty user language: null?.Length > 0 is false, so the value becomes DBNull
            // and the editor shows its NullText "*".
            edit_Lang.EditValue = currLang?.Length > 0 ? currLang : (object)DBNull.Value;
          }
          else
          {
            // When the default language cannot be selected, an empty user language falls back to
            // the project default instead of DBNull.
            edit_Lang.EditValue = (currLang?.Length>0)?currLang:Project.Instance.LangDefault;
          }
        }
        
      }
    }

    /// <summary>
    /// With the language row shown, the caption moves up to y=6 to clear the row at y=29. Without
    /// the row it sits at y=12.
    /// </summary>
    private void LanguageSelectionEnabledChanged()
    {
      if (TortadexApplication.RuntimeMode)
      {
        panelLanguageSelection.Visible = IsLanguageSelectionEnabled;
        panelLanguageSelection.Enabled = IsLanguageSelectionEnabled;
        if (IsLanguageSelectionEnabled)
        {
          InitLanguageCombo();
          labelCaption.Top = ScaleHelper.ScaleDpiY(6);
        }
        else
        {
          labelCaption.Top = ScaleHelper.ScaleDpiY(12);
        }
      }
    }

    /// <summary>
    /// In design mode the project's multilingual flag is ignored, so the designer reflects the
    /// property alone.
    /// </summary>
    protected bool IsLanguageSelectionEnabled
    {
      get 
      {
        if (TortadexApplication.DesignMode)
        { return LanguageSelectionEnabled; }
        else
        { return LanguageSelectionEnabled && Project.Instance.IsProjectMultilanguage; }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string Lang
    {
      // Convert.ToString returns an empty string for both DBNull and null, so a cleared lookup
      // yields "*" before the correction is applied.
      get
      {
        string vResult = "*";
        String currLang = Convert.ToString(edit_Lang.EditValue);
        if (currLang != String.Empty)
        {
          vResult = currLang;
        }
        return EwUtils.LangOrAnyCorrection(vResult);
      }
      // The value is normalized first. If "any" is not allowed, it is replaced by the project
      // default. Whatever "any" value remains is stored as DBNull, which the getter turns back
      // into "*".
      set 
      {
        string currValue = EwUtils.LangOrAnyCorrection(value);
        if ((!_CanSelectDefaultLang) && EwUtils.IsLangAny(currValue))
        {
          currValue = Project.Instance.LangDefault;
        }
        
        if (EwUtils.IsLangAny(currValue))
          edit_Lang.EditValue = DBNull.Value;
        else
          edit_Lang.EditValue = currValue;
      }
    }

    [Category("EasyWeb")]
    public event LangContextChangedHandler LanguageCtxChanged;

    /// <summary>
    /// The event is raised only while language selection is effectively enabled, so
    /// non-multilingual projects never raise it.
    /// </summary>
    protected void DoLanguageCtxChanged(String aLang)
    {
      if (IsLanguageSelectionEnabled && (LanguageCtxChanged != null))
      {
        LanguageCtxChanged(aLang);
      }
    }

    private void edit_Lang_Properties_EditValueChanged(object sender, EventArgs e)
    {
      // The raw edit value is passed on. A cleared value reaches handlers as an empty string, not
      // as the "*" that Lang returns.
      DoLanguageCtxChanged(Convert.ToString(edit_Lang.EditValue));
    }

    private void edit_Lang_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Delete)
      {
        edit_Lang.EditValue = DBNull.Value;
      }
    }

    private void edit_Lang_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
      {
        if (edit_Lang.IsPopupOpen)
        {
          // The flag tells edit_Lang_CloseUp to reject the popup's pending row on a normal close.
          // Without it, that row could replace the DBNull assigned below.
          _ButtonDefaultLanguagePressed = true;
          edit_Lang.ClosePopup();
        }
        edit_Lang.EditValue = DBNull.Value;
      }
    }

    private bool _ButtonDefaultLanguagePressed = false;
    private void edit_Lang_CloseUp(object sender, DevExpress.XtraEditors.Controls.CloseUpEventArgs e)
    {
      if ((e.CloseMode == DevExpress.XtraEditors.PopupCloseMode.Normal) && _ButtonDefaultLanguagePressed)
      {
        // Rejecting the value keeps the DBNull assigned by the Delete button, and the flag is
        // cleared so later normal closes accept values again.
        e.AcceptValue = false;
        _ButtonDefaultLanguagePressed = false;
      }
    }

    #endregion

    #endregion

    private void WorkTabHeader_Load(object sender, EventArgs e)
    {

    }

    #region Language context
    /// <summary>
    /// Binds the language table, loads the user's language, then applies the default-language
    /// rules. When CanSelectDefaultLang is false, the last step overwrites the user's language with
    /// the project default.
    /// </summary>
    private void InitLanguageCombo()
    {
      if (TortadexApplication.DesignMode)
      {
        return;
      }

      edit_Lang.Properties.DataSource = SharedDataSelectLanguage.Instance.Table;

      String currLang = Client.User.Configuration.UserConfiguration.Instance.UserLanguage;
      edit_Lang.EditValue = currLang?.Length > 0 ? currLang : (object)DBNull.Value;

      // The self-assignment reruns the setter's side effects: null-input mode, Delete-button
      // visibility, and the EditValue reset.
      CanSelectDefaultLang = CanSelectDefaultLang;
      if (!CanSelectDefaultLang)
      {
        Lang = Project.Instance.LangDefault;
      }
    }
    #endregion

    #region MinimumSize, MaximumSize
    [Browsable(false)]
    public override Size MaximumSize
    {
      get { return base.MaximumSize; }
      set { base.MaximumSize = value; }
    }

    [Browsable(false)]
    public override Size MinimumSize
    {
      get { return base.MinimumSize; }
      set {  base.MinimumSize = value; }
    }
    #endregion

    #region InfoTexts
    /// <summary>
    /// The designer height of the header, also used by InitializeComponent for the panel and
    /// control sizes.
    /// </summary>
    private const int cHeighOfWorkTab = 52;
    private readonly int _ConstHeight;
    private readonly String _DefaultCaption;

    [DefaultValue("")]
    [Category("EasyWeb")]
    public String InfoText1Label
    {
      get { return infoText1Label.Text ?? "";  }
      set { infoText1Label.Text = value; }
    }

    [DefaultValue("")]
    [Category("EasyWeb")]
    public String InfoText2Label
    {
      get { return infoText2Label.Text ?? ""; }
      set { infoText2Label.Text = value; }
    }

    /// <summary>
    /// Worked example with the designer values: Width 730, value width 88 and label width 200 put
    /// the values at 730-88-4=638 and the labels at 730-200-88-4=438. The caption then gets
    /// 438-68-5=365 pixels, or 730-68-5=657 when no pair is visible. The second pair copies the
    /// first pair's widths and left positions.
    /// </summary>
    private void ValidateInfoValueLabels()
    {
      // Info values on right align
      infoText1.Left = Width - infoText1.Width - 4;
      infoText2.Width = infoText1.Width;
      infoText2.Left = infoText1.Left;

      infoText1Label.Left = Width - infoText1Label.Width - infoText1.Width - 4;
      infoText2Label.Width = infoText1Label.Width;
      infoText2Label.Left = infoText1Label.Left;

      // With info values visible, the caption ends 5 px before the label column; otherwise it
      // gets the header width minus its left offset minus 5.
      if ((_InfoValuesCountVisible >= 1) || TortadexApplication.DesignMode)
      {
        labelCaption.Width = infoText1Label.Location.X - labelCaption.Location.X - 5;
        infoText1Label.Visible = infoText1.Visible = true;
      }
      else
      {
        infoText1Label.Visible = infoText1.Visible = false;
        labelCaption.Width = panelHeader.Width - labelCaption.Location.X - 5;
      }
      // The second pair is shown only after SetInfoText2Value, or in the designer.
      infoText2Label.Visible = (_InfoValuesCountVisible >= 2) || TortadexApplication.DesignMode;
      infoText2.Visible = (_InfoValuesCountVisible >= 2) || TortadexApplication.DesignMode;
    }
    /// <summary>
    /// Holds 0, 1 or 2. Each setter overwrites it, so calling SetInfoText1Value after
    /// SetInfoText2Value hides the second pair again; set value 1 before value 2.
    /// </summary>
    private int _InfoValuesCountVisible = 0;

    [DefaultValue(88)]
    [Category("EasyWeb")]
    public int InfoTextValuesWidth
    {
      get { return  infoText1.Width; }
      // Changing a width re-runs the layout, because every left edge depends on both widths.
      set { infoText1.Width = value; ValidateInfoValueLabels(); }
    }

    [DefaultValue(200)]
    [Category("EasyWeb")]
    public int InfoTextLabelWidth
    {
      get { return infoText1Label.Width; ; }
      set { infoText1Label.Width = value; ValidateInfoValueLabels(); }
    }

    /// <summary>
    /// Only the horizontal part is taken from align. The text always stays top-aligned so it
    /// matches the labels' 3-pixel top padding.
    /// </summary>
    private void SetInfoTextValueAlignment(Label infoText, System.Windows.Forms.HorizontalAlignment align)
    {
      switch (align)
      {
        case System.Windows.Forms.HorizontalAlignment.Left:
          infoText.TextAlign = System.Drawing.ContentAlignment.TopLeft;
          break;
        case System.Windows.Forms.HorizontalAlignment.Center:
          infoText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
          break;
        case System.Windows.Forms.HorizontalAlignment.Right:
          infoText.TextAlign = System.Drawing.ContentAlignment.TopRight;
          break;
      }
    }

    public void SetInfoText1Value(string aValue, System.Windows.Forms.HorizontalAlignment align = System.Windows.Forms.HorizontalAlignment.Left)
    {
      // The count is set before the layout runs, so the first pair becomes visible in the same
      // call.
      _InfoValuesCountVisible = 1;
      SetInfoTextValueAlignment(infoText1, align);
      infoText1.Text = aValue;
      ValidateInfoValueLabels();
    }
    public void SetInfoText2Value(string aValue, System.Windows.Forms.HorizontalAlignment align = System.Windows.Forms.HorizontalAlignment.Left)
    {
      _InfoValuesCountVisible = 2;
      SetInfoTextValueAlignment(infoText2, align);
      infoText2.Text = aValue;
      ValidateInfoValueLabels();
    }
    #endregion

    #region Component Designer generated code

    private System.ComponentModel.IContainer components;
    private Panel panelHeader;
    private PictureBox pictureBox;
    private Label labelCaption;
    private Panel panelLanguageSelection;
    private Label labelLangSelect;
    private DevExpress.XtraEditors.LookUpEdit edit_Lang;
    private ModuleIndex moduleIndex;
    private Label infoText2;
    private Label infoText1;
    private Label infoText2Label;
    private Label infoText1Label;
    private Panel panelBottomLine;

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The Combo button is added at index 0 and Delete at index 1; CanSelectDefaultLang relies on
    /// that order. NullText "*" is what the lookup shows for DBNull, and both the display and value
    /// members are the Lang column.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelHeader = new Panel();
      this.labelCaption = new Label();
      this.panelBottomLine = new Panel();
      this.infoText2 = new Label();
      this.infoText1 = new Label();
      this.infoText2Label = new Label();
      this.infoText1Label = new Label();
      this.panelLanguageSelection = new Panel();
      this.labelLangSelect = new Label();
      this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
      this.moduleIndex = new ModuleIndex();
      this.pictureBox = new PictureBox();
      this.panelHeader.SuspendLayout();
      this.panelLanguageSelection.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
      this.SuspendLayout();
      // 
      // panelHeader
      // 
      this.panelHeader.BackColor = System.Drawing.Color.White;
      this.panelHeader.Controls.Add(this.labelCaption);
      this.panelHeader.Controls.Add(this.panelBottomLine);
      this.panelHeader.Controls.Add(this.infoText2);
      this.panelHeader.Controls.Add(this.infoText1);
      this.panelHeader.Controls.Add(this.infoText2Label);
      this.panelHeader.Controls.Add(this.infoText1Label);
      this.panelHeader.Controls.Add(this.panelLanguageSelection);
      this.panelHeader.Controls.Add(this.pictureBox);
      this.panelHeader.Dock = DockStyle.Fill;
      this.panelHeader.Location = new System.Drawing.Point(0, 0);
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new System.Drawing.Size(730, cHeighOfWorkTab);
      this.panelHeader.TabIndex = 16;
      // 
      // labelCaption
      // 
      this.labelCaption.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
      this.labelCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
      this.labelCaption.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
      this.labelCaption.Location = new System.Drawing.Point(68, 6);
      this.labelCaption.Name = "labelCaption";
      this.labelCaption.Size = new System.Drawing.Size(364, 19);
      this.labelCaption.TabIndex = 0;
      this.labelCaption.Text = "{ Caption }";
      // 
      // panelBottomLine
      // 
      this.panelBottomLine.BackColor = System.Drawing.Color.Silver;
      this.panelBottomLine.Dock = DockStyle.Bottom;
      this.panelBottomLine.Location = new System.Drawing.Point(0, 51);
      this.panelBottomLine.Name = "panelBottomLine";
      this.panelBottomLine.Size = new System.Drawing.Size(730, 1);
      this.panelBottomLine.TabIndex = 113;
      // 
      // infoText2
      // 
      this.infoText2.BackColor = System.Drawing.Color.LightGray;
      this.infoText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.infoText2.ForeColor = System.Drawing.Color.Black;
      this.infoText2.Location = new System.Drawing.Point(637, 29);
      this.infoText2.Name = "infoText2";
      this.infoText2.Padding = new System.Windows.Forms.Padding(2, 3, 2, 0);
      this.infoText2.Size = new System.Drawing.Size(88, 20);
      this.infoText2.TabIndex = 112;
      this.infoText2.Text = "0";
      this.infoText2.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // infoText1
      // 
      this.infoText1.BackColor = System.Drawing.Color.LightGray;
      this.infoText1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
      this.infoText1.ForeColor = System.Drawing.Color.Black;
      this.infoText1.Location = new System.Drawing.Point(637, 5);
      this.infoText1.Name = "infoText1";
      this.infoText1.Padding = new System.Windows.Forms.Padding(2, 3, 2, 0);
      this.infoText1.Size = new System.Drawing.Size(88, 20);
      this.infoText1.TabIndex = 111;
      this.infoText1.Text = "0";
      this.infoText1.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // infoText2Label
      // 
      this.infoText2Label.BackColor = System.Drawing.Color.Gainsboro;
      this.infoText2Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.infoText2Label.ForeColor = System.Drawing.Color.Black;
      this.infoText2Label.Location = new System.Drawing.Point(437, 29);
      this.infoText2Label.Name = "infoText2Label";
      this.infoText2Label.Padding = new System.Windows.Forms.Padding(2, 3, 2, 0);
      this.infoText2Label.Size = new System.Drawing.Size(200, 20);
      this.infoText2Label.TabIndex = 110;
      // 
      // infoText1Label
      // 
      this.infoText1Label.BackColor = System.Drawing.Color.Gainsboro;
      this.infoText1Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.infoText1Label.ForeColor = System.Drawing.Color.Black;
      this.infoText1Label.Location = new System.Drawing.Point(437, 5);
      this.infoText1Label.Name = "infoText1Label";
      this.infoText1Label.Padding = new System.Windows.Forms.Padding(2, 3, 2, 0);
      this.infoText1Label.Size = new System.Drawing.Size(200, 20);
      this.infoText1Label.TabIndex = 109;
      // 
      // panelLanguageSelection
      // 
      this.panelLanguageSelection.Controls.Add(this.labelLangSelect);
      this.panelLanguageSelection.Controls.Add(this.edit_Lang);
      this.panelLanguageSelection.Enabled = false;
      this.panelLanguageSelection.Location = new System.Drawing.Point(68, 29);
      this.panelLanguageSelection.Name = "panelLanguageSelection";
      this.panelLanguageSelection.Size = new System.Drawing.Size(123, 20);
      this.panelLanguageSelection.TabIndex = 8;
      // 
      // labelLangSelect
      // 
      this.labelLangSelect.BackColor = System.Drawing.Color.LightGray;
      this.labelLangSelect.ForeColor = System.Drawing.Color.Black;
      this.labelLangSelect.Location = new System.Drawing.Point(0, 0);
      this.labelLangSelect.Name = "labelLangSelect";
      this.labelLangSelect.Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
      this.labelLangSelect.Size = new System.Drawing.Size(68, 20);
      this.labelLangSelect.TabIndex = 7;
      this.labelLangSelect.Text = "Jazyk";
      // 
      // edit_Lang
      // 
      this.edit_Lang.Location = new System.Drawing.Point(68, 0);
      this.edit_Lang.Name = "edit_Lang";
      this.edit_Lang.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
      this.edit_Lang.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Lang", 40, "Kód"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", 110, "Jazyk")});
      this.edit_Lang.Properties.DisplayMember = "Lang";
      this.edit_Lang.Properties.NullText = "*";
      this.edit_Lang.Properties.ValueMember = "Lang";
      this.edit_Lang.Properties.EditValueChanged += new System.EventHandler(this.edit_Lang_Properties_EditValueChanged);
      this.edit_Lang.Size = new System.Drawing.Size(55, 20);
      this.edit_Lang.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
      this.edit_Lang.TabIndex = 6;
      this.edit_Lang.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.edit_Lang_CloseUp);
      this.edit_Lang.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Lang_ButtonClick);
      this.edit_Lang.KeyDown += new KeyEventHandler(this.edit_Lang_KeyDown);
      // 
      // pictureBox
      // 
      this.pictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left));
      this.pictureBox.Location = new System.Drawing.Point(8, 2);
      this.pictureBox.Name = "pictureBox";
      this.pictureBox.Size = new System.Drawing.Size(48, 48);
      this.pictureBox.TabIndex = 1;
      this.pictureBox.TabStop = false;
      // 
      // WorkTabHeader
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.panelHeader);
      this.Name = "WorkTabHeader";
      this.Size = new System.Drawing.Size(730, cHeighOfWorkTab);
      this.Load += new System.EventHandler(this.WorkTabHeader_Load);
      this.panelHeader.ResumeLayout(false);
      this.panelLanguageSelection.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
