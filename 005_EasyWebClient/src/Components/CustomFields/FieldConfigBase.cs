/*
 * Holds the configuration of one custom field in a property table and turns it into a grid column
 * and a field editor. Subclass constructors set the Default* values and Use* flags. Init then
 * builds the property specs from those flags and copies the defaults into the table.
 * LoadFromConfigItem and SaveToConfigItem move the same keys between the table and a
 * CustomFieldConfigItem. The typed properties read the table and fall back to the Default* values
 * when a read fails. ConfigureGridViewColumn and CreateFieldEdit read the current values to set up
 * a DevExpress grid column and an editor.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Linq;
using System.Xml;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using EasyWeb.Client.Properties;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Zenrilin.PropertyBag;
using Zenrilin.Utils;

namespace EasyWeb.Client.Components.CustomFields
{
  public abstract class FieldConfigBase : PropertyTable
  {
    /// <summary>
    /// This is a counter rather than a flag, so loads can nest. While it is above zero, OnSetValue
    /// does not raise PropertiesChanged. LoadFromConfigItem raises it around its writes and lowers
    /// it afterwards.
    /// </summary>
    private int _DisableChangeTrigger;

    public abstract string FieldTypeName { get; }

    #region Události

    public event Func<string> LanguageContextRequest;

    /// <summary>
    /// Asks the LanguageContextRequest subscriber for a language. With no subscriber, the empty
    /// string is passed through LangOrAnyCorrection, and a null or empty result falls back to
    /// LangAnyIdentifier. With several subscribers, only the last one's return value is used.
    /// </summary>
    protected string OnLanguageContextRequest()
    {
      Func<string> ev = LanguageContextRequest;
      string aLang = "";
      if (ev != null) aLang = ev();

      aLang = EwUtils.LangOrAnyCorrection(aLang);
      if (!aLang.IsNullOrEmpty()) return aLang;
      else return EwUtils.LangAnyIdentifier;
    }

    #endregion

    #region Konstruktor

    /// <summary>
    /// Lower bound that ConfigureGridViewColumn applies to the column width.
    /// </summary>
    private readonly int _GridColumnWidthMin = 40;
    /// <summary>
    /// Runs before any subclass constructor, so subclasses can still change these defaults and
    /// flags before Init reads them. Hooking SetValue here sends value changes reported by the
    /// table to OnSetValue.
    /// </summary>
    protected FieldConfigBase()
    {
      DefaultShowInSelectorGrid = false;
      DefaultGridViewWidth = 0;
      DefaultGridSortOrder = FieldConfigGridSortOrder.None;
      SetValue += OnSetValue;
      UseShowInSelectorGridProperty = true;
    }

    protected virtual void OnSetValue(object sender, PropertySpecEventArgs e)
    {
      if (_DisableChangeTrigger == 0) DoPropertiesChanged();
    }

    #endregion
    #region Události

    public event EventHandler PropertiesChanged;

    protected void DoPropertiesChanged()
    {
      if (PropertiesChanged != null) PropertiesChanged(this, new EventArgs());
    }
    #endregion

    #region DefaultKonfigurace

    public string FieldNameBase { get; protected set; }
    public virtual string FieldName { get { return FieldNameBase; } }

    public FieldConfigItemChangeability DefaultItemChangeability { get; set; }

    public int DefaultPosIndex { get; set; }

    public string DefaultCaption { get; set; }

    public bool DefaultEnabled { get; set; }

    public FieldConfigGridSortOrder DefaultGridSortOrder { get; set; }

    public bool DefaultShowInSelectorGrid { get; set; }

    public int DefaultGridViewWidth { get; set; }

    public bool UseShowInSelectorGridProperty { get; set; }

    public bool UseGridSortOrderProperty { get; set; }

    public bool UseGridViewWidthProperty { get; set; }
    #endregion

    #region Konfigurace

    /// <summary>
    /// Each accessor of this kind returns its Default* value when reading or casting the stored
    /// value throws, for example when a null is unboxed to bool. A null Caption is returned as
    /// null, because casting null to string does not throw.
    /// </summary>
    public string Caption
    {
      get
      {
        try { return (string)this["Caption"]; }
        catch { return DefaultCaption; }
      }
      set { this["Caption"] = value; }
    }

    public bool Enabled
    {
      get
      {
        try { return (bool)this["Enabled"]; }
        catch { return DefaultEnabled; }
      }
      set { this["Enabled"] = value; }
    }

    public FieldConfigItemChangeability Changeability
    {
      get
      {
        try { return (FieldConfigItemChangeability)this["Changeability"]; }
        catch { return DefaultItemChangeability; }
      }
      set { this["Changeability"] = value; }
    }

    public int PosIndex
    {
      get
      {
        try { return (int)this["PosIndex"]; }
        catch { return DefaultPosIndex; }
      }
      set { this["PosIndex"] = value; }
    }

    /// <summary>
    /// This getter has no fallback, so it relies on ResetToDefault or LoadFromConfigItem having
    /// stored an int first.
    /// </summary>
    public int GridViewWidth
    {
      get { return (int)this["GridViewWidth"]; }
      set { this["GridViewWidth"] = value; }
    }

    public FieldConfigGridSortOrder GridSortOrder
    {
      get
      {
        try { return (FieldConfigGridSortOrder)this["GridSortOrder"]; }
        catch { return DefaultGridSortOrder; }
      }
      set { this["GridSortOrder"] = value; }
    }

    public bool ShowInSelectorGrid
    {
      get
      {
        try { return (bool)this["ShowInSelectorGrid"]; }
        catch { return DefaultShowInSelectorGrid; }
      }
      set { this["ShowInSelectorGrid"] = value; }
    }

    [System.ComponentModel.Browsable(false)]
    public virtual bool UseCalcGridViewCellText { get { return false; } }
    #endregion
    #region Inicializace

    /// <summary>
    /// Order matters here. DefaultCaption must be filled before CreateProperties uses it as the
    /// Caption spec's default. ResetToDefault then writes the default values so the getters have
    /// something to read.
    /// </summary>
    public void Init()
    {
      if (DefaultCaption == null) DefaultCaption = FieldName;

      CreateProperties();
      ResetToDefault();
    }

    /// <summary>
    /// When readonlyAttribute is set, the spec gets its own ReadOnlyAttribute, initially false,
    /// replacing any attributes it had, and SetPropertyReadOnly can flip it later. Without that
    /// attribute, SetPropertyReadOnly does nothing and IsPropertyReadOnly returns false.
    /// </summary>
    protected void AddProperty(PropertySpec propertySpec, bool readonlyAttribute = false)
    {
      if (readonlyAttribute) propertySpec.Attributes = new Attribute[] { new System.ComponentModel.ReadOnlyAttribute(false) };
      Properties.Add(propertySpec);
    }

    /// <summary>
    /// Writes the attribute's private isReadOnly field by reflection, so the change shows on the
    /// existing spec without rebuilding it. Unknown names and specs without a ReadOnlyAttribute are
    /// ignored.
    /// </summary>
    protected void SetPropertyReadOnly(string propertyName, bool readOnly)
    {
      FieldInfo fieldInfo;
      System.ComponentModel.ReadOnlyAttribute readOnlyAttribute;

      GetReadOnlyAttributeAndField(propertyName, out readOnlyAttribute, out fieldInfo);

      if (fieldInfo != null)
      {
        fieldInfo.SetValue(readOnlyAttribute, readOnly);
      }
    }

    protected bool IsPropertyReadOnly(string propertyName)
    {
      FieldInfo fieldInfo;
      System.ComponentModel.ReadOnlyAttribute readOnlyAttribute;
      GetReadOnlyAttributeAndField(propertyName, out readOnlyAttribute, out fieldInfo);
      return fieldInfo != null && (bool)fieldInfo.GetValue(readOnlyAttribute);
    }

    /// <summary>
    /// Looks the spec up by name (IndexOf gives -1 when it is absent), takes its first
    /// ReadOnlyAttribute, and reflects that attribute's private isReadOnly field. Both outputs stay
    /// null as soon as a step finds nothing.
    /// </summary>
    private void GetReadOnlyAttributeAndField(string propertyName, out System.ComponentModel.ReadOnlyAttribute readOnlyAttribute, out FieldInfo field)
    {
      field = null;
      readOnlyAttribute = null;

      var propIndex = Properties.IndexOf(propertyName);
      if (propIndex > -1)
      {
        var prop = Properties[propIndex];
        if (prop != null && prop.Attributes != null && prop.Attributes.Length != 0)
        {
          readOnlyAttribute = prop.Attributes.OfType<System.ComponentModel.ReadOnlyAttribute>().FirstOrDefault();
          if (readOnlyAttribute != null)
          {
            field = readOnlyAttribute.GetType().GetField("isReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
          }
        }
      }
    }

    /// <summary>
    /// Caption and Changeability are always added; the other three specs are added only when their
    /// Use* flag is set, so those flags must be set before Init. PosIndex and Enabled get no spec
    /// and exist only as table values.
    /// </summary>
    protected virtual void CreateProperties()
    {
      // Basic

      Properties.Add(new PropertySpec("Caption", typeof(string),
        Resources.FieldConfigBase_CreateProperties_Group_Basic, Resources.FieldConfigBase_CreateProperties_Caption_Description, DefaultCaption)
      {
        DisplayName = Resources.FieldConfigBase_CreateProperties_Caption_DisplayName
      });

      Properties.Add(new PropertySpec("Changeability", typeof(FieldConfigItemChangeability),
        Resources.FieldConfigBase_CreateProperties_Group_Basic, Resources.FieldConfigBase_CreateProperties_Changeability_Description, DefaultItemChangeability)
      {
        DisplayName = Resources.FieldConfigBase_CreateProperties_Changeability_DisplayName
      });

      if (UseShowInSelectorGridProperty)
      {
        Properties.Add(new PropertySpec("ShowInSelectorGrid", typeof(bool),
          Resources.FieldConfigBase_CreateProperties_Group_Basic, Resources.FieldConfigBase_CreateProperties_ShowInSelectorGrid_Description, DefaultShowInSelectorGrid)
        {
          DisplayName = Resources.FieldConfigBase_CreateProperties_ShowInSelectorGrid_DisplayName
        });
      }

      if (UseGridSortOrderProperty)
      {
        Properties.Add(new PropertySpec("GridSortOrder", typeof(FieldConfigGridSortOrder),
          Resources.FieldConfigBase_CreateProperties_Group_Basic, Resources.FieldConfigBase_CreateProperties_GridSortOrder_Description, DefaultGridSortOrder)
        {
          DisplayName = Resources.FieldConfigBase_CreateProperties_GridSortOrder_DisplayName
        });
      }

      if (UseGridViewWidthProperty)
      {
        Properties.Add(new PropertySpec("GridViewWidth", typeof(int),
               Resources.FieldConfigBase_CreateProperties_Group_Basic, Resources.FieldConfigBase_CreateProperties_GridViewWidth_Description, DefaultGridViewWidth)
        {
          DisplayName = Resources.FieldConfigBase_CreateProperties_GridViewWidth_DisplayName
        });
      }
    }

    #endregion

    #region LoadSave

    /// <summary>
    /// The counter is raised for the whole load and lowered in finally, so an exception does not
    /// leave change notification switched off. Overrides call this first and set their own keys
    /// after it returns, which is outside the suppression.
    /// </summary>
    public virtual void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
    {
      _DisableChangeTrigger++;
      try
      {
        this["Caption"] = aConfigItem.GetProperty("Caption");
        this["Changeability"] = aConfigItem.GetPropertyEnum<FieldConfigItemChangeability>("Changeability", DefaultItemChangeability);

        this["GridSortOrder"] = aConfigItem.GetPropertyEnum<FieldConfigGridSortOrder>("GridSortOrder", DefaultGridSortOrder);

        // Missing or malformed text makes XmlConvert throw, and the default is used instead: "12"
        // gives 12, while "abc" or null gives DefaultPosIndex.
        try { this["PosIndex"] = XmlConvert.ToInt32(aConfigItem.GetProperty("PosIndex")); }
        catch { this["PosIndex"] = DefaultPosIndex; }

        this["Enabled"] = aConfigItem.Enabled;

        // XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; anything else falls back to
        // DefaultShowInSelectorGrid.
        try { this["ShowInSelectorGrid"] = XmlConvert.ToBoolean(aConfigItem.GetProperty("ShowInSelectorGrid")); }
        catch { this["ShowInSelectorGrid"] = DefaultShowInSelectorGrid; }

        // A missing width reads as null and becomes DefaultGridViewWidth. SaveToConfigItem writes
        // null for the default width, so the value round-trips.
        if (UseGridViewWidthProperty) this["GridViewWidth"] = aConfigItem.GetProperty<int?>("GridViewWidth") ?? DefaultGridViewWidth;
        if (UseGridSortOrderProperty) this["GridSortOrder"] = aConfigItem.GetPropertyEnum<FieldConfigGridSortOrder>("GridSortOrder", DefaultGridSortOrder);
      }
      finally { _DisableChangeTrigger--; }
    }

    /// <summary>
    /// Writes the keys that LoadFromConfigItem reads, as strings. PosIndex and ShowInSelectorGrid
    /// use XmlConvert form so that the XmlConvert parsing on load accepts them. The indexer casts
    /// assume that Init or a load has stored values of the right type.
    /// </summary>
    public virtual void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
    {
      aConfigItem.FieldName = FieldName;
      aConfigItem.NextProperties["Caption"] = Convert.ToString(this["Caption"]);
      aConfigItem.NextProperties["Changeability"] = Changeability.ToString();

      aConfigItem.NextProperties["PosIndex"] = XmlConvert.ToString((int)this["PosIndex"]);
      aConfigItem.Enabled = (bool)this["Enabled"];

      aConfigItem.NextProperties["ShowInSelectorGrid"] = XmlConvert.ToString((bool)this["ShowInSelectorGrid"]);
      if (UseGridViewWidthProperty)
      {
        // Only a non-default width is stored. With a default of 0, a width of 0 clears the entry,
        // while 150 is saved as 150.
        if (GridViewWidth == DefaultGridViewWidth)
        {
          aConfigItem.NextProperties["GridViewWidth"] = null;
        }
        else
        {
          aConfigItem.SetProperty<int>("GridViewWidth", GridViewWidth);
        }
      }
      if (UseGridSortOrderProperty)
      {
        aConfigItem.NextProperties["GridSortOrder"] = GridSortOrder.ToString();
      }
    }
    #endregion

    #region ITrans2Client._Fields

    /// <summary>
    /// Gives, for example, "Price - FieldConfigDec" for a FieldName of Price.
    /// </summary>
    public override string ToString()
    {
      return string.Format("{0} - {1}", FieldName, GetType().Name);
    }
    #endregion

    /// <summary>
    /// Writes the optional grid keys too, even when their spec was not created, so their getters
    /// have a value to read.
    /// </summary>
    public virtual void ResetToDefault()
    {
      this["Caption"] = DefaultCaption;
      this["Changeability"] = DefaultItemChangeability;
      this["PosIndex"] = DefaultPosIndex;
      this["Enabled"] = DefaultEnabled;
      this["ShowInSelectorGrid"] = DefaultShowInSelectorGrid;
      this["GridViewWidth"] = DefaultGridViewWidth;
      this["GridSortOrder"] = DefaultGridSortOrder;
    }

    #region GridView Column

    public virtual bool GridColumnVisible { get { return true; } }
    public virtual string GridColumnFieldName { get { return FieldName; } }

    /// <summary>
    /// The Tag points back to this config, so code that holds only the column can reach it.
    /// Template designer users also see FieldNameBase in brackets in the tooltip. Hidden fields
    /// keep their column but it is made invisible. The width is raised to at least 40: a
    /// GridViewWidth of 0 gives 40, and 120 gives 120.
    /// </summary>
    public virtual void ConfigureGridViewColumn(GridColumn aGridColumn)
    {
      aGridColumn.Tag = this;
      aGridColumn.Caption = Caption;
      if (PermsHelper.UserLevelTemplateDesigner)
      {
        aGridColumn.ToolTip = Caption + Environment.NewLine + "[ " + FieldNameBase + " ]";
      }
      aGridColumn.FieldName = GridColumnFieldName;
      aGridColumn.Visible = Changeability != FieldConfigItemChangeability.Hidden;
      aGridColumn.Width = _GridColumnWidthMin > GridViewWidth ? _GridColumnWidthMin : GridViewWidth;
      aGridColumn.Name = "column_" + FieldName;
      aGridColumn.SortOrder = GetDevExpressGridSortOrder();
    }

    /// <summary>
    /// Maps the config's sort order onto DevExpress; None and any other value give no sorting.
    /// </summary>
    private ColumnSortOrder GetDevExpressGridSortOrder()
    {
      switch (GridSortOrder)
      {
        case FieldConfigGridSortOrder.Ascending: return ColumnSortOrder.Ascending;
        case FieldConfigGridSortOrder.Descending: return ColumnSortOrder.Descending;
        default: return ColumnSortOrder.None;
      }
    }

    #endregion

    #region Content Cells

    /// <summary>
    /// The base shows the value's plain string form; Convert.ToString turns null into an empty
    /// string.
    /// </summary>
    public virtual string CalcGridViewCellText(GridColumn aGridColumn, object aValue)
    {
      return Convert.ToString(aValue);
    }

    public virtual Color? GetGridViewCellBackColor(GridColumn aGridColumn, object aValue)
    {
      return null;
    }

    #endregion

    #region FieldEdit

    /// <summary>
    /// Hidden fields get no editor at all. A registered identifier takes precedence over
    /// FieldEditCreate. If neither yields an editor, an EasyWebClientException naming this type is
    /// thrown. Configuration runs between BeginInit and EndInit when the editor supports
    /// ISupportInitialize. ReadOnly is set afterwards, so Fixed fields are shown but cannot be
    /// edited.
    /// </summary>
    public FieldEditBase CreateFieldEdit()
    {
      if (Changeability == FieldConfigItemChangeability.Hidden) return null;

      FieldEditBase aFieldEdit;

      if (FieldEditIdentifier != null) aFieldEdit = FieldEditorsRegister.Create(FieldEditIdentifier);
      else aFieldEdit = FieldEditCreate();

      if (aFieldEdit == null) throw new EasyWebClientException(string.Format(
          Resources.Exception_FieldConfigBase_CreateFieldEdit,
          GetType().FullName));

      var aSupportInitialize = (aFieldEdit as System.ComponentModel.ISupportInitialize);
      if (aSupportInitialize != null) aSupportInitialize.BeginInit();
      FieldEditConfigure(aFieldEdit);
      if (aSupportInitialize != null) aSupportInitialize.EndInit();

      aFieldEdit.ReadOnly = Changeability == FieldConfigItemChangeability.Fixed;
      return aFieldEdit;
    }

    protected virtual string FieldEditIdentifier { get { return null; } }

    protected virtual FieldEditBase FieldEditCreate()
    {
      return null;
    }

    /// <summary>
    /// Applies the optional XML configuration element first, then the caption from the table.
    /// </summary>
    protected virtual void FieldEditConfigure(FieldEditBase aFieldEdit)
    {
      var aFeConfig = CreateEditConfigurationElement();
      if (aFeConfig != null) aFieldEdit.Configure(aFeConfig);
      aFieldEdit.Caption = Convert.ToString(this["Caption"]);
    }

    protected virtual System.Xml.Linq.XElement CreateEditConfigurationElement()
    {
      return null;
    }

    #endregion
  }
}
