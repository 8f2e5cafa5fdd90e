/*
 * A fixed-height header strip for a work tab, showing an image, a caption and up to two
 * label/value pairs aligned to the right edge. At runtime the constructor locks the height to the
 * DPI-scaled 52 pixels and restores it on every resize. Every resize and width change also reruns
 * ValidateInfoValueLabels, which places the pairs from the current width and decides which are
 * visible. The pairs stay hidden until SetInfoText1Value or SetInfoText2Value records how many
 * values are shown, unless TortadexApplication.DesignMode is true. The second pair copies its
 * widths and positions from the first.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin.Windows.Forms;

namespace Tortadex.SharedItems.Components;
public class WorkTabHeaderSimple : UserControlWithState
{
    /// <summary>
    /// Unscaled height in pixels; it is passed through ScaleHelper.ScaleDpiY before it is applied.
    /// </summary>
    private const int cHeighOfWorkTab = 52;
    /// <summary>
    /// Captures the designer text so the Caption getter can report it as empty; outside runtime
    /// mode it stays null and the getter returns the label text unchanged.
    /// </summary>
    private readonly string _DefaultCaption;
    /// <summary>
    /// Holds 0, 1 or 2, the number of value pairs to show; it starts at 0, so both pairs are
    /// hidden.
    /// </summary>
    private int _InfoValuesCountVisible;


    private System.ComponentModel.IContainer components;
    private Panel panelHeader;
    private PictureBox pictureBox;
    private Label labelCaption;
    private Label infoText2;
    private Label infoText1;
    private Label infoText2Label;
    private Label infoText1Label;
    private Panel panelBottomLine;

    public WorkTabHeaderSimple()
    {
        this.InitializeComponent();

        if (TortadexApplication.RuntimeMode)
        {
            _DefaultCaption = labelCaption.Text;
            // Forces the height back after any resize, so only the width can change.
            this.Resize += delegate
            {
                this.Height = ScaleHelper.ScaleDpiY(cHeighOfWorkTab);
            };

            this.Height = ScaleHelper.ScaleDpiY(cHeighOfWorkTab);
            // Equal minimum and maximum heights let the width range from 0 to 65000 while the
            // height stays fixed.
            this.MaximumSize = new Size(65000, ScaleHelper.ScaleDpiY(cHeighOfWorkTab));
            this.MinimumSize = new Size(0, ScaleHelper.ScaleDpiY(cHeighOfWorkTab));
        }

        // Runs the first layout now, so the labels are placed and hidden before any resize
        // happens.
        this.ValidateInfoValueLabels();

        // Delegates run in subscription order, so at runtime the height is restored before this
        // layout pass.
        this.Resize += delegate
        {
            ValidateInfoValueLabels();
        };
    }

    #region properties

    [DefaultValue(null)]
    [Localizable(true)]
    [Bindable(true)]
    [System.ComponentModel.Category("Tortadex")]
    public Image Image
    {
        get
        {
            return pictureBox.Image;
        }
        set
        {
            pictureBox.Image = value;
        }
    }

    [Localizable(true)]
    [Bindable(true)]
    [System.ComponentModel.Category("Tortadex")]
    [DefaultValue("")]
    public string Caption
    {
        get
        {
            // Returns empty while the label still shows its designer text.
            if (labelCaption.Text == _DefaultCaption)
                return string.Empty;
            return labelCaption.Text;
        }
        set
        {
            labelCaption.Text = value;
        }
    }

    [System.ComponentModel.Browsable(false)]
    public override Size MaximumSize
    {
        get
        {
            return base.MaximumSize;
        }
        set
        {
            base.MaximumSize = value;
        }
    }

    [System.ComponentModel.Browsable(false)]
    public override Size MinimumSize
    {
        get
        {
            return base.MinimumSize;
        }
        set
        {
            base.MinimumSize = value;
        }
    }

    [System.ComponentModel.Category("Tortadex")]
    [DefaultValue("")]
    public string InfoText1Label
    {
        get
        {
            return infoText1Label.Text ?? string.Empty;
        }
        set
        {
            infoText1Label.Text = value;
        }
    }

    [System.ComponentModel.Category("Tortadex")]
    [DefaultValue("")]
    public string InfoText2Label
    {
        get
        {
            return infoText2Label.Text ?? string.Empty;
        }
        set
        {
            infoText2Label.Text = value;
        }
    }

    [System.ComponentModel.Category("Tortadex")]
    [DefaultValue(88)]
    public int InfoTextValuesWidth
    {
        get { return infoText1.Width; }
        set
        {
            infoText1.Width = value;
            // The left positions depend on this width, so the layout is computed again.
            ValidateInfoValueLabels();
        }
    }

    [System.ComponentModel.Category("Tortadex")]
    [DefaultValue(200)]
    public int InfoTextLabelWidth
    {
        get { return infoText1Label.Width; }
        set
        {
            infoText1Label.Width = value;
            ValidateInfoValueLabels();
        }
    }
    #endregion

    #region opened methods

    /// <summary>
    /// Example: with Width 730, value width 88 and label width 200, the value's Left is
    /// 730-88-4=638 and the label's Left is 730-200-88-4=438. The label then sits directly left of
    /// its value, with a 4 px right margin.
    /// </summary>
    private void ValidateInfoValueLabels()
    {

        infoText1.Left = this.Width - infoText1.Width - 4;
        infoText2.Width = infoText1.Width;
        infoText2.Left = infoText1.Left;


        infoText1Label.Left = this.Width - infoText1Label.Width - infoText1.Width - 4;
        infoText2Label.Width = infoText1Label.Width;
        infoText2Label.Left = infoText1Label.Left;

        infoText1Label.Visible = _InfoValuesCountVisible >= 1 || TortadexApplication.DesignMode;
        infoText1.Visible = _InfoValuesCountVisible >= 1 || TortadexApplication.DesignMode;

        infoText2Label.Visible = _InfoValuesCountVisible >= 2 || TortadexApplication.DesignMode;
        infoText2.Visible = _InfoValuesCountVisible >= 2 || TortadexApplication.DesignMode;
    }

    /// <summary>
    /// Keeps the top row and changes only the horizontal part; any other value leaves TextAlign as
    /// it is.
    /// </summary>
    private void SetInfoTextValueAlignment(Label infoText, HorizontalAlignment align)
    {
        switch (align)
        {
            case HorizontalAlignment.Left:
                infoText.TextAlign = System.Drawing.ContentAlignment.TopLeft;
                break;
            case HorizontalAlignment.Center:
                infoText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                break;
            case HorizontalAlignment.Right:
                infoText.TextAlign = System.Drawing.ContentAlignment.TopRight;
                break;
            default:
                break;
        }
    }

    public void SetInfoText1Value(string aValue, HorizontalAlignment align = HorizontalAlignment.Left)
    {
        // Sets the count to 1 even when two values were shown before, which hides the second pair;
        // to show both, call this method before SetInfoText2Value.
        _InfoValuesCountVisible = 1;
        SetInfoTextValueAlignment(infoText1, align);

        infoText1.Text = aValue;

        ValidateInfoValueLabels();
    }

    public void SetInfoText2Value(string aValue, HorizontalAlignment align = HorizontalAlignment.Left)
    {
        // Shows both pairs, so the first pair appears with whatever text it already holds.
        _InfoValuesCountVisible = 2;
        SetInfoTextValueAlignment(infoText2, align);

        infoText2.Text = aValue;

        ValidateInfoValueLabels();
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelHeader = new Panel();
        this.infoText2 = new Label();
        this.infoText1 = new Label();
        this.infoText2Label = new Label();
        this.infoText1Label = new Label();
        this.panelBottomLine = new Panel();
        this.pictureBox = new PictureBox();
        this.labelCaption = new Label();
        this.panelHeader.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
        this.SuspendLayout();
        // 
        // panelHeader
        // 
        this.panelHeader.BackColor = System.Drawing.Color.White;
        this.panelHeader.Controls.Add(this.infoText2);
        this.panelHeader.Controls.Add(this.infoText1);
        this.panelHeader.Controls.Add(this.infoText2Label);
        this.panelHeader.Controls.Add(this.infoText1Label);
        this.panelHeader.Controls.Add(this.panelBottomLine);
        this.panelHeader.Controls.Add(this.pictureBox);
        this.panelHeader.Controls.Add(this.labelCaption);
        this.panelHeader.Dock = DockStyle.Fill;
        this.panelHeader.Location = new System.Drawing.Point(0, 0);
        this.panelHeader.Name = "panelHeader";
        this.panelHeader.Size = new System.Drawing.Size(730, WorkTabHeaderSimple.cHeighOfWorkTab);
        this.panelHeader.TabIndex = 16;
        // 
        // infoText2
        // 
        this.infoText2.BackColor = System.Drawing.Color.LightGray;
        this.infoText2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
        this.infoText2.ForeColor = System.Drawing.Color.Black;
        this.infoText2.Location = new System.Drawing.Point(637, 29);
        this.infoText2.Name = "infoText2";
        this.infoText2.Padding = new Padding(2, 3, 2, 0);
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
        this.infoText1.Padding = new Padding(2, 3, 2, 0);
        this.infoText1.Size = new System.Drawing.Size(88, 20);
        this.infoText1.TabIndex = 111;
        this.infoText1.Text = "0";
        this.infoText1.TextAlign = System.Drawing.ContentAlignment.TopRight;
        // 
        // infoText2Label
        // 
        this.infoText2Label.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        this.infoText2Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.infoText2Label.ForeColor = System.Drawing.Color.Black;
        this.infoText2Label.Location = new System.Drawing.Point(437, 29);
        this.infoText2Label.Name = "infoText2Label";
        this.infoText2Label.Padding = new Padding(2, 3, 2, 0);
        this.infoText2Label.Size = new System.Drawing.Size(200, 20);
        this.infoText2Label.TabIndex = 110;
        // 
        // infoText1Label
        // 
        this.infoText1Label.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
        this.infoText1Label.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.infoText1Label.ForeColor = System.Drawing.Color.Black;
        this.infoText1Label.Location = new System.Drawing.Point(437, 5);
        this.infoText1Label.Name = "infoText1Label";
        this.infoText1Label.Padding = new Padding(2, 3, 2, 0);
        this.infoText1Label.Size = new System.Drawing.Size(200, 20);
        this.infoText1Label.TabIndex = 109;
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
        // pictureBox
        // 
        this.pictureBox.Location = new System.Drawing.Point(6, 2);
        this.pictureBox.Name = "pictureBox";
        this.pictureBox.Size = new System.Drawing.Size(52, 48);
        this.pictureBox.TabIndex = 1;
        this.pictureBox.TabStop = false;
        // 
        // labelCaption
        // 
        this.labelCaption.AutoSize = true;
        this.labelCaption.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        this.labelCaption.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
        this.labelCaption.Location = new System.Drawing.Point(65, 8);
        this.labelCaption.Name = "labelCaption";
        this.labelCaption.Size = new System.Drawing.Size(89, 19);
        this.labelCaption.TabIndex = 0;
        this.labelCaption.Text = "{ Caption }";
        // 
        // WorkTabHeaderSimple
        // 
        this.Controls.Add(this.panelHeader);
        this.Name = "WorkTabHeaderSimple";
        this.Size = new System.Drawing.Size(730, WorkTabHeaderSimple.cHeighOfWorkTab);
        this.panelHeader.ResumeLayout(false);
        this.panelHeader.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
