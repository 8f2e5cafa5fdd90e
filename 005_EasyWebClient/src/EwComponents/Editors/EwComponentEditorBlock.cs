/*
 * Editor panel for a block component's float, width and height. LoadFromData copies the values
 * from EwComponentData into the fields, and SaveToData writes them back with width and height
 * trimmed. Edits of width or height raise OnDataChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Interfaces.EwComponents;

namespace EasyWeb.Client.EwComponents.Editors
{
  /// <summary>
  /// Editor panel of an inplace component shown as a block (EwComponentInplaceStyle.Block): besides
  /// the float, a block has its own size in the page, kept as CSS values in InplaceWidth and
  /// InplaceHeight (for example "200px" or "50%"), which the WYSIWYG preview uses as the block's
  /// width and height.
  /// </summary>
  public class EwComponentEditorBlock : Zenrilin.Windows.Forms.RefsUserControl, IEwComponentEditorControl
  {
    public EwComponentEditorBlock()
    {
      InitializeComponent();

      editWidth.TextChanged += delegate { DoDataChanged(); };
      editHeight.TextChanged += delegate { DoDataChanged(); };
    }

    public void LoadFromData(EwComponentData aData)
    {
      editFloat.Float = aData.Float;
      // Assigning the texts fires TextChanged, so loading values that differ from the current ones
      // also raises OnDataChanged.
      editWidth.Text = aData.InplaceWidth;
      editHeight.Text = aData.InplaceHeight;
    }

    public void SaveToData(EwComponentData aData)
    {
      aData.Float = editFloat.Float;
      // Surrounding blanks are dropped, as they would end up inside the style attribute.
      aData.InplaceWidth = editWidth.Text.Trim();
      aData.InplaceHeight = editHeight.Text.Trim();
    }

    public event DataChangedHandler OnDataChanged;
    protected void DoDataChanged()
    {
      // Without subscribers a change is simply dropped.
      if (OnDataChanged != null)
        OnDataChanged(this);
    }

    /// <summary>
    /// Layout puts the caption docked on top, with the three fields below in tab order float,
    /// width, height.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelCaption = new Label();
      this.labelFloat = new Label();
      this.editFloat = new EditEwComponentFloat();
      this.labelWidth = new Label();
      this.editWidth = new TextBox();
      this.labelHeight = new Label();
      this.editHeight = new TextBox();
      this.SuspendLayout();
      // 
      // labelCaption
      // 
      this.labelCaption.BackColor = Color.Gainsboro;
      this.labelCaption.ForeColor = Color.Black;
      this.labelCaption.Dock = DockStyle.Top;
      this.labelCaption.Height = 18;
      this.labelCaption.Name = "labelCaption";
      this.labelCaption.Text = "Block";
      this.labelCaption.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // labelFloat
      // 
      this.labelFloat.Location = new Point(6, 27);
      this.labelFloat.Name = "labelFloat";
      this.labelFloat.Size = new Size(60, 20);
      this.labelFloat.Text = "Float:";
      this.labelFloat.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // editFloat
      // 
      this.editFloat.Location = new Point(70, 25);
      this.editFloat.Name = "editFloat";
      this.editFloat.Size = new Size(150, 24);
      this.editFloat.TabIndex = 0;
      // 
      // labelWidth
      // 
      this.labelWidth.Location = new Point(6, 56);
      this.labelWidth.Name = "labelWidth";
      this.labelWidth.Size = new Size(60, 20);
      this.labelWidth.Text = "Width:";
      this.labelWidth.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // editWidth
      // 
      this.editWidth.Location = new Point(70, 55);
      this.editWidth.Name = "editWidth";
      this.editWidth.Size = new Size(80, 20);
      this.editWidth.TabIndex = 1;
      // 
      // labelHeight
      // 
      this.labelHeight.Location = new Point(160, 56);
      this.labelHeight.Name = "labelHeight";
      this.labelHeight.Size = new Size(60, 20);
      this.labelHeight.Text = "Height:";
      this.labelHeight.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // editHeight
      // 
      this.editHeight.Location = new Point(224, 55);
      this.editHeight.Name = "editHeight";
      this.editHeight.Size = new Size(80, 20);
      this.editHeight.TabIndex = 2;
      // 
      // EwComponentEditorBlock
      // 
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.editHeight);
      this.Controls.Add(this.labelHeight);
      this.Controls.Add(this.editWidth);
      this.Controls.Add(this.labelWidth);
      this.Controls.Add(this.editFloat);
      this.Controls.Add(this.labelFloat);
      this.Controls.Add(this.labelCaption);
      this.Name = "EwComponentEditorBlock";
      this.Size = new Size(320, 84);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private Label labelCaption;
    private Label labelFloat;
    private EditEwComponentFloat editFloat;
    private Label labelWidth;
    private TextBox editWidth;
    private Label labelHeight;
    private TextBox editHeight;
  }
}
