/*
 * Shows a one-line title strip: a white text label fills the control above a 2-pixel gray bottom
 * line, on a dark gray background. Caption reads and writes the label text. ValidateLayout pins
 * the height at 24 pixels; it runs once after InitializeComponent and again on every Resize. The
 * BackColor and size-limit properties are hidden from the designer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EasyWeb.Client.Components.Shared
{
  public class UcViewTitle: Zenrilin.Windows.Forms.RefsUserControl
  {
    private System.ComponentModel.IContainer components;
    private Label labelTitle;
    private Panel panel1;

    public UcViewTitle()
    {
      InitializeComponent();
      ValidateLayout();
      // ValidateLayout runs on every Resize, so any height set by docking, anchoring or the
      // designer snaps back to 24. The width is left free.
      this.Resize += new System.EventHandler(this.UcViewTitle_Resize);
    }

    private void UcViewTitle_Resize(object sender, System.EventArgs e)
    {
      ValidateLayout();
    }

    private void ValidateLayout()
    {
      Height = 24;
    }

    #region "Properties"

    [Browsable(true)]
    [Category("EasyWeb")]
    [DefaultValue("")]
    public String Caption
    {
      get { return labelTitle.Text; }
      set { labelTitle.Text = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new System.Drawing.Color BackColor
    {
      get { return base.BackColor; }
      set { base.BackColor = value; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new System.Drawing.Size MaximumSize
    {
      // Both size properties return Size.Empty and ignore assigned values. The MaximumSize and
      // MinimumSize assignments in InitializeComponent go through these setters, so they never
      // reach the base control.
      get { return System.Drawing.Size.Empty; }
      set { }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public new System.Drawing.Size MinimumSize
    {
      get { return System.Drawing.Size.Empty; }
      set { }
    }
      
    #endregion

    #region Component Designer generated code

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

    private void InitializeComponent()
    {
      this.labelTitle = new Label();
      this.panel1 = new Panel();
      this.SuspendLayout();
      // 
      // labelTitle
      // 
      this.labelTitle.BackColor = System.Drawing.Color.Transparent;
      this.labelTitle.Dock = DockStyle.Fill;
      this.labelTitle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.labelTitle.ForeColor = System.Drawing.Color.White;
      this.labelTitle.Location = new System.Drawing.Point(0, 0);
      this.labelTitle.Name = "labelTitle";
      this.labelTitle.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
      this.labelTitle.Size = new System.Drawing.Size(825, 22);
      this.labelTitle.TabIndex = 0;
      this.labelTitle.Text = "{ Title }";
      this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.Gray;
      this.panel1.Dock = DockStyle.Bottom;
      this.panel1.ForeColor = System.Drawing.Color.White;
      this.panel1.Location = new System.Drawing.Point(0, 22);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(825, 2);
      this.panel1.TabIndex = 1;
      // 
      // UcViewTitle
      // 
      this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
      this.Controls.Add(this.labelTitle);
      this.Controls.Add(this.panel1);
      this.MaximumSize = new System.Drawing.Size(100000, 50);
      this.MinimumSize = new System.Drawing.Size(0, 24);
      this.Name = "UcViewTitle";
      this.Size = new System.Drawing.Size(825, 24);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
