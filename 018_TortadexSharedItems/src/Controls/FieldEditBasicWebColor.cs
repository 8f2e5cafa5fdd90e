/*
 * Wraps a WebColorEdit as a field editor whose edit value is the colour in string form. Nullable
 * decides whether an empty or unusable value is stored as DBNull or replaced by a default value.
 * Together with ReadOnly and NullableButtonVisible, it also decides whether the clear button
 * shows. Every change in the inner editor passes through CorrectEditValue before listeners are
 * told through DoEditValueChanged.
 */
namespace Tortadex.SharedItems.Controls
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using DevExpress.LookAndFeel;
  using DevExpress.Utils;
  using DevExpress.XtraBars;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using Tortadex.SharedItems.FieldEditors;
  using Zenrilin;
  using Zenrilin.Data;
  using Zenrilin.Windows.Forms;
  using Zenrilin.Windows.Forms.DevExpress;

  public sealed class FieldEditBasicWebColor : Tortadex.SharedItems.FieldEditors.FieldEditBase
  {
    private bool _NullableButtonVisible = true;
    private bool _Nullable;
    /// <summary>
    /// Re-entry counter for CorrectEditValue; while it is above zero, nested calls return at once.
    /// </summary>
    private int _DisableCorrectEditValueTrigger = 0;
    private System.ComponentModel.IContainer components = null;
    private WebColorEdit edit_Field;

    public FieldEditBasicWebColor()
    {
      InitializeComponent();
      this.edit_Field.StyleController = SharedResources.Instance.StyleControllerEdits;

      // Set after InitializeComponent because the setter reaches into the editor's buttons, which
      // exist only once it has run.
      Nullable = true;

      CaptionControlAutoCreate = true;
      this.edit_Field.EditValueChanged += edit_Field_ValueChanged;
      this.edit_Field.ButtonClick += edit_Field_ButtonClick;
      edit_Field.Enter += (sender, args) => DoEditEnter();
      edit_Field.Leave += (sender, args) => DoEditLeave();
    }

    public override bool ReadOnly
    {
      get
      {
        return edit_Field.Properties.ReadOnly;
      }
      set
      {
        edit_Field.Properties.ReadOnly = value;
        // Buttons[0] is the combo button and Buttons[1] the Close button; the Close button shows
        // only for an editable, nullable field with NullableButtonVisible on.
        edit_Field.Properties.Buttons[0].Enabled = !edit_Field.Properties.ReadOnly;
        edit_Field.Properties.Buttons[1].Visible = !edit_Field.Properties.ReadOnly && _Nullable && _NullableButtonVisible;
      }
    }

    [Bindable(true)]
    [Category("Icarus")]
    [DefaultValue(null)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color? ValueAsColor
    {
      get
      {
        Color? clr;
        Color color = this.edit_Field.Color;

        // An empty Color reads back as null.
        if (color == Color.Empty)
          clr = null;
        else
          clr = color;

        return clr;
      }
      set
      {
        // Routed through EditValue, so null becomes DBNull on a nullable field and the default
        // value on a non-nullable one.
        EditValue = value;
      }
    }

    public override TypeCode EditTypeCode
    {
      get
      {
        return TypeCode.String;
      }
    }

    public override object EditValue
    {
      get
      {
        object editValue = null;
        try
        {
          // Null and DBNull read as null; anything else is returned in string form, and a failed
          // conversion returns GetDefaultValue instead.
          if ((this.edit_Field.EditValue != null) && !(this.edit_Field.EditValue is DBNull))
          {
            editValue = Convert.ToString(this.edit_Field.EditValue);
          }
        }
        catch
        {
          editValue = GetDefaultValue();
        }

        return editValue;
      }
      set
      {
        // Null clears only a nullable field; on a non-nullable field it falls through to the
        // default below.
        if (DataUtils.IsNull(value) && Nullable)
        {
          this.edit_Field.EditValue = DBNull.Value;

          return;
        }

        bool isSetDefault = false;

        try
        {
          // Only Color and string reach the editor; any other type, such as an int, or a rejected
          // assignment sets DBNull on a nullable field and GetDefaultValue otherwise.
          if ((value is Color) || (value is string))
            this.edit_Field.EditValue = value;
          else
            isSetDefault = true;
        }
        catch
        {
          isSetDefault = true;
        }
        
        if (isSetDefault)
          this.edit_Field.EditValue = Nullable ? DBNull.Value : ((object)GetDefaultValue());

        return;
      }
    }

    /// <summary>
    /// On a nullable field it returns DefaultValue as a string, possibly null; otherwise it falls
    /// back to "#000000" when DefaultValue is null.
    /// </summary>
    private string GetDefaultValue()
    {
      string strDefaultValue = DefaultValue == null ? null : Convert.ToString(DefaultValue);

      if (Nullable)
        return strDefaultValue;
      else
        return (strDefaultValue == null) ? "#000000" : strDefaultValue;
    }

    public override bool Nullable
    {
      get
      {
        return _Nullable;
      }
      set
      {
        _Nullable = value;
        this.edit_Field.Properties.AllowNullInput = Nullable ? DefaultBoolean.True : DefaultBoolean.False;
        this.edit_Field.Properties.Buttons[1].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
      }
    }

    [FieldEditConfigParam]
    [Category("Icarus Edit")]
    [DefaultValue(true)]
    public bool NullableButtonVisible
    {
      get
      {
        return _NullableButtonVisible;
      }
      set
      {
        _NullableButtonVisible = value;
        this.edit_Field.Properties.Buttons[1].Visible = _NullableButtonVisible && _Nullable && !ReadOnly;
      }
    }

    private void edit_Field_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // The Close button clears the value; the EditValueChanged that follows runs
      // CorrectEditValue.
      if (e.Button.Kind == ButtonPredefines.Close)
      {
        this.edit_Field.EditValue = DBNull.Value;
      }
    }

    private void CorrectEditValue()
    {
      if (_DisableCorrectEditValueTrigger > 0)
        return;

      // Setting EditValue below raises EditValueChanged again, which would call back into this
      // method; the counter stops that recursion, and finally restores it even if the assignment
      // throws.
      _DisableCorrectEditValueTrigger++;
      try
      {
        // A non-nullable field is checked even when empty: Convert.ToString(DBNull.Value) yields
        // an empty string, so a cleared non-nullable field is refilled with DefaultValue in string
        // form.
        if (!Nullable || ((this.edit_Field.EditValue != null) && !(this.edit_Field.EditValue is DBNull)))
        {
          string editValue = Convert.ToString(this.edit_Field.EditValue);

          if (string.IsNullOrEmpty(editValue))
          {
            editValue = Convert.ToString(this.DefaultValue);
            
            this.edit_Field.EditValue = editValue;
          }
        }
      }
      finally
      {
        _DisableCorrectEditValueTrigger--;
      }
    }

    private void edit_Field_ValueChanged(object sender, System.EventArgs e)
    {
      // Correction runs first so listeners see the corrected value.
      CorrectEditValue();
      DoEditValueChanged();
    }

    protected override void UpdateSizes()
    {
      FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, this.edit_Field, 140);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Adds the Combo and Close buttons in that order, which fixes the Buttons[0] and Buttons[1]
    /// indices used by ReadOnly, Nullable and NullableButtonVisible.
    /// </summary>
    private void InitializeComponent()
    {
      this.edit_Field = new WebColorEdit();
      ((ISupportInitialize)(this.edit_Field.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // edit_Field
      // 
      this.edit_Field.EditValue = "";
      this.edit_Field.Location = new Point(0, 0);
      this.edit_Field.Name = "edit_Field";
      this.edit_Field.Properties.AllowTransparentColor = true;
      this.edit_Field.Properties.BackColorWhenNearestColorSelected = Color.Orange;
      this.edit_Field.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton(ButtonPredefines.Combo),
        new EditorButton(ButtonPredefines.Close)});
      this.edit_Field.Properties.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
      this.edit_Field.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.edit_Field.Properties.PopupBorderStyle = PopupBorderStyles.Simple;
      this.edit_Field.Properties.ShowPopupShadow = false;
      this.edit_Field.Properties.ThemeColors = new Color[0];
      this.edit_Field.Size = new Size(156, 20);
      this.edit_Field.TabIndex = 3;
      // 
      // FieldEditBasicWebColor
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.Controls.Add(this.edit_Field);
      this.Name = "FieldEditBasicWebColor";
      this.Size = new Size(492, 22);
      ((ISupportInitialize)(this.edit_Field.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }
}
