/*
 * Provides a combo field editor that lists rounding variants, each a step, rounding type and zero
 * shift under a string identifier. Callers fill it with AddVariant, and SelectedIdentifier and
 * EditValue read and write the selected item's identifier. Round applies the selected variant
 * through MathUtils.RoundByStep. Selection changes raise RoundingVariantChanged alongside the base
 * field-edit notifications. Nullable, NullableButtonVisible and ReadOnly all funnel into
 * RefreshActions, which sets null input and button visibility on the combo.
 */
namespace Tortadex.SharedItems.Controls
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Globalization;
  using System.Windows.Forms;
  using DevExpress.Utils;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using Tortadex.SharedItems.FieldEditors;
  using Zenrilin;
  using Zenrilin.Data;
  using Zenrilin.Utils;

  public delegate void RoundingVariantChangedHandler(object aSender, RoundingVariantChangedEventArgs aEventArgs);

  public class FieldEditRoundingVariantsCombo : Tortadex.SharedItems.FieldEditors.FieldEditBaseStringBindableValue
  {
    public FieldEditRoundingVariantsCombo()
    {
      InitializeComponent();

      // Set after InitializeComponent, since RefreshActions touches the buttons it creates; the
      // item list is then emptied so only AddVariant items appear.
      Nullable = false;
      CaptionControlAutoCreate = true;
      this.edit_RoundingType.Properties.Items.Clear();
      this.edit_RoundingType.StyleController = SharedResources.Instance.StyleControllerEdits;
      DoUpdateSizes();
      edit_RoundingType.EditValueChanged += (sender, args) => DoEditValueChanged();
      this.edit_RoundingType.Enter += (sender, args) => DoEditEnter();
      this.edit_RoundingType.Leave += (sender, args) => DoEditLeave();
    }

    [Bindable(true)]
    [Browsable(false)]
    public string SelectedIdentifier
    {
      get
      {
        // Returns an empty string when nothing is selected.
        var result = String.Empty;
        var selected =
          edit_RoundingType.SelectedItem as RoundingVariantsComboItem;
        if (selected != null)
        {
          result = selected.Identifier;
        }
        return result;
      }
      set
      {
        // Null or empty leaves the selection unchanged rather than clearing it.
        if (String.IsNullOrEmpty(value))
          return;
        foreach (var item in edit_RoundingType.Properties.Items)
        {
          var rvitem = item as RoundingVariantsComboItem;
          if (rvitem == null)
            continue;
          // Matching ignores case, and the loop goes on after a hit, so with duplicate identifiers
          // the last match is selected; no match keeps the current selection.
          if (StringComparer.OrdinalIgnoreCase.Compare(rvitem.Identifier, value) == 0)
          {
            edit_RoundingType.SelectedItem = rvitem;
          }
        }
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override object EditValue
    {
      get
      {
        object result = SelectedIdentifier;
        // A null identifier reads as an empty string.
        if (DataUtils.IsNull(result))
        {
          return String.Empty;
        }
        return result;
      }
      // The value is converted to a string and looked up as an identifier, so null or an unknown
      // value leaves the selection as it was.
      set { SelectedIdentifier = Convert.ToString(value); }
    }

    [Category("Icarus")]
    [DefaultValue(false)]
    public override bool Nullable
    {
      get { return _Nullable; }
      set
      {
        _Nullable = value;
        RefreshActions();
      }
    }

    [FieldEditConfigParam]
    [Category("Icarus Edit")]
    [DefaultValue(true)]
    public bool NullableButtonVisible
    {
      get { return _NullableButtonVisible; }
      set
      {
        _NullableButtonVisible = value;
        RefreshActions();
      }
    }

    [Category("Icarus")]
    [DefaultValue(false)]
    public override bool ReadOnly
    {
      get
      {
        return edit_RoundingType.Properties.ReadOnly;
      }
      set
      {
        edit_RoundingType.Properties.ReadOnly = value;
        RefreshActions();
      }
    }

    /// <summary>
    /// Buttons[0] is the combo button and Buttons[1] the Close button; the combo button hides in
    /// read-only mode, and the Close button shows only when the field is editable, nullable and
    /// NullableButtonVisible.
    /// </summary>
    private void RefreshActions()
    {
      this.edit_RoundingType.Properties.AllowNullInput = _Nullable ? DefaultBoolean.True : DefaultBoolean.False;
      this.edit_RoundingType.Properties.Buttons[0].Visible = !ReadOnly;
      this.edit_RoundingType.Properties.Buttons[1].Visible = NullableButtonVisible && Nullable && !ReadOnly;
    }

    [Category("Icarus")]
    public event RoundingVariantChangedHandler RoundingVariantChanged;

    private void DoRoundingVariantChanged()
    {
      if (RoundingVariantChanged != null)
        RoundingVariantChanged(this, new RoundingVariantChangedEventArgs(SelectedIdentifier));
    }

    public void AddVariant(string aName, decimal aStep, RoundByStepType aRoundType, decimal aZeroShift = 0m)
    {
      // Generates identifiers rv_0, rv_1 and so on from a per-control counter formatted with the
      // invariant culture; only this overload advances the counter.
      AddVariant("rv_" + (_VariantIndex++).ToString(CultureInfo.InvariantCulture), aName, aStep, aRoundType, aZeroShift);
    }

    public void AddVariant(string aIdentifier, string aName, decimal aStep, RoundByStepType aRoundType, decimal aZeroShift = 0m)
    {
      // The item is appended as given, with no check for an existing identifier.
      var newItem = new RoundingVariantsComboItem()
      {
        Identifier = aIdentifier,
        Name = aName,
        Step = aStep,
        RoundType = aRoundType,
        ZeroShift = aZeroShift
      };
      edit_RoundingType.Properties.Items.Add(newItem);
    }

    public decimal Round(decimal aValue)
    {
      var selected = edit_RoundingType.SelectedItem as RoundingVariantsComboItem;
      // With no selection the value comes back unrounded.
      if (selected == null)
        return aValue;
      return MathUtils.RoundByStep(aValue, selected.Step, selected.RoundType, selected.ZeroShift);
    }

    /// <summary>
    /// Wired in InitializeComponent; it fires on every index change, including changes made through
    /// SelectedIdentifier.
    /// </summary>
    private void edit_RoundingType_SelectedIndexChanged(object sender, EventArgs e)
    {
      DoRoundingVariantChanged();
    }

    private int _VariantIndex;
    private bool _NullableButtonVisible = true;
    private bool _Nullable;
    private System.ComponentModel.IContainer components = null;
    private ComboBoxEdit edit_RoundingType;

    protected override void UpdateSizes()
    {
      FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_RoundingType);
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
    /// HideTextEditor stops typing, so values come only from the list; the combo and close buttons
    /// are added in the order RefreshActions indexes them.
    /// </summary>
    private void InitializeComponent()
    {
      this.edit_RoundingType = new ComboBoxEdit();
      ((ISupportInitialize)(this.edit_RoundingType.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // edit_RoundingType
      // 
      this.edit_RoundingType.Location = new Point(0, 0);
      this.edit_RoundingType.Name = "edit_RoundingType";
      this.edit_RoundingType.Properties.Buttons.AddRange(new EditorButton[] {
        new EditorButton(ButtonPredefines.Combo),
        new EditorButton(ButtonPredefines.Close)});
      this.edit_RoundingType.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
      this.edit_RoundingType.Size = new Size(148, 20);
      this.edit_RoundingType.TabIndex = 0;
      this.edit_RoundingType.SelectedIndexChanged += new EventHandler(this.edit_RoundingType_SelectedIndexChanged);
      // 
      // FieldEditRoundingVariantsCombo
      // 
      this.AutoScaleDimensions = new SizeF(96F, 96F);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.Controls.Add(this.edit_RoundingType);
      this.MaximumSize = new Size(10000, 20);
      this.MinimumSize = new Size(30, 20);
      this.Name = "FieldEditRoundingVariantsCombo";
      this.Size = new Size(148, 20);
      ((ISupportInitialize)(this.edit_RoundingType.Properties)).EndInit();
      this.ResumeLayout(false);
    }
  }

  /// <summary>
  /// Carries the identifier selected when the event fired; the protected setter lets only derived
  /// classes change it.
  /// </summary>
  public class RoundingVariantChangedEventArgs : EventArgs
  {
    public RoundingVariantChangedEventArgs(string aRoundingItemIdentifier)
    {
      RoundingItemIdentifier = aRoundingItemIdentifier;
    }
    public string RoundingItemIdentifier { get; protected set; }
  }

  /// <summary>
  /// Combo entry whose ToString returns Name, which the combo shows as its text; by default the
  /// step is 1, the type RoundByStepType.None and the zero shift 0.
  /// </summary>
  public class RoundingVariantsComboItem
  {
    public RoundingVariantsComboItem()
    {
      Step = 1;
      RoundType = RoundByStepType.None;
      ZeroShift = 0;
    }

    public string Identifier { get; set; }
    public string Name { get; set; }
    public decimal Step { get; set; }
    public decimal ZeroShift { get; set; }
    public RoundByStepType RoundType { get; set; }

    public override string ToString()
    {
      return Name;
    }
  }
}
