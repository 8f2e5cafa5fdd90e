/*
 * Configures a date or date-time field on top of the nullable base, with an edit type, a display
 * format and a rule for the editor's default value. The extra keys follow the base pattern: specs
 * in CreateProperties, defaults in ResetToDefault, and matching reads and writes in
 * LoadFromConfigItem and SaveToConfigItem. ConfigureGridViewColumn and FieldEditConfigure both
 * choose between the "G" and "d" formats from EditType, but only the grid uses a custom
 * FormatString.
 */
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using EasyWeb.Client.Properties;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Zenrilin.Data;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
  public sealed class FieldConfigDateTime : FieldConfigNullableBase
  {
    #region Konstruktor

    public FieldConfigDateTime(string fieldNameBase, string defaultCaption)
    {
      FieldNameBase = fieldNameBase;
      DefaultCaption = defaultCaption;
      // Turns on the GridViewWidth property, which the base leaves off. This has to happen before
      // Init builds the specs.
      UseGridViewWidthProperty = true;
    }
    #endregion

    #region Basic

    public override string FieldTypeName
    {
      get { return Resources.FieldConfigDateTime_FieldTypeName; }
    }

    #endregion

    #region Konfigurace

    public FieldConfigDateTimeType EditType
    {
      // Unboxes the table value with no fallback, so ResetToDefault or a load must have run first;
      // the same applies to DefaultValueType.
      get { return (FieldConfigDateTimeType)this["EditType"]; }
      set { this["EditType"] = value; }
    }
    public string FormatString
    {
      get { return Convert.ToString(this["FormatString"]); }
      set { this["FormatString"] = value; }
    }

    protected override void CreateProperties()
    {
      base.CreateProperties();

      Properties.Add(new PropertySpec("EditType", typeof(FieldConfigDateTimeType),
        Resources.FieldConfigBase_CreateProperties_Group_Properties, Resources.FieldConfigDateTime_CreateProperties_EditType_Description, FieldConfigDateTimeType.Date)
      {
        DisplayName = Resources.FieldConfigDateTime_CreateProperties_EditType_DisplayName
      });

      Properties.Add(new PropertySpec("DefaultValueType", typeof(FieldConfigDateTimeDefaultValueType),
        Resources.FieldConfigBase_CreateProperties_Group_Properties, Resources.FieldConfigDateTime_CreateProperties_DefaultValueType_Description, FieldConfigDateTimeDefaultValueType.Default)
      {
        DisplayName = Resources.FieldConfigDateTime_CreateProperties_DefaultValueType_DisplayName
      });

      // The number of days added to today when DefaultValueType is NowDatePlusOffset; AddDays also
      // accepts negative values.
      Properties.Add(new PropertySpec("DefaultValueOffset", typeof(int),
        Resources.FieldConfigBase_CreateProperties_Group_Properties, Resources.FieldConfigDateTime_CreateProperties_DefaultValueOffset_Description)
      {
        DisplayName = Resources.FieldConfigDateTime_CreateProperties_DefaultValueOffset_DisplayName
      });

      Properties.Add(new PropertySpec("FormatString", typeof(string),
        Resources.FieldConfigBase_CreateProperties_Group_Properties, Resources.FieldConfigDateTime_CreateProperties_FormatString_Description, DefaultCaption)
      {
        DisplayName = Resources.FieldConfigDateTime_CreateProperties_FormatString_DisplayName
      });
    }

    public FieldConfigDateTimeDefaultValueType DefaultValueType
    {
      get { return (FieldConfigDateTimeDefaultValueType)this["DefaultValueType"]; }
      set { this["DefaultValueType"] = value; }
    }

    #endregion
    #region LoadSave

    public override void ResetToDefault()
    {
      base.ResetToDefault();
      this["DefaultValueType"] = FieldConfigDateTimeDefaultValueType.Default;
      this["DefaultValueOffset"] = 0;
      FormatString = "";
      EditType = FieldConfigDateTimeType.Date;
    }
    public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
    {
      base.LoadFromConfigItem(aConfigItem);
      this["DefaultValueType"] = aConfigItem.GetPropertyEnum<FieldConfigDateTimeDefaultValueType>("DefaultValueType", FieldConfigDateTimeDefaultValueType.Default);
      // Missing values become the Default type, an offset of 0 and an empty format, matching
      // ResetToDefault.
      this["DefaultValueOffset"] = aConfigItem.GetProperty<int>("DefaultValueOffset", 0);
      FormatString = aConfigItem.GetProperty<string>("FormatString", "");

      // Parsing ignores case, so "datetime" and "DateTime" both give DateTime; a missing or
      // unknown name falls back to Date.
      try { EditType = (FieldConfigDateTimeType)Enum.Parse(typeof(FieldConfigDateTimeType), aConfigItem.GetProperty("EditType"), true); }
      catch { EditType = FieldConfigDateTimeType.Date; }
    }

    public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
    {
      base.SaveToConfigItem(aConfigItem);
      aConfigItem.SetPropertyEnum<FieldConfigDateTimeDefaultValueType>("DefaultValueType", this["DefaultValueType"]);
      aConfigItem.SetProperty<int>("DefaultValueOffset", Convert.ToInt32(this["DefaultValueOffset"]));
      // EditType is saved as its enum name, which is the form the case-insensitive parse in
      // LoadFromConfigItem reads back.
      aConfigItem.NextProperties["EditType"] = Convert.ToString(EditType);
      aConfigItem.NextProperties["FormatString"] = FormatString;
    }


    #endregion

    #region GridView Column

    public override void ConfigureGridViewColumn(GridColumn aGridColumn)
    {
      base.ConfigureGridViewColumn(aGridColumn);

      // Replaces the base width: 0 becomes 100 and any other value is used as it is, so 30 stays
      // 30 here instead of the base's minimum of 40.
      aGridColumn.Width = (GridViewWidth == 0) ? 100 : GridViewWidth;
      aGridColumn.DisplayFormat.FormatType = FormatType.DateTime;
      // A blank FormatString falls back to the standard "G" format (date with time) for the
      // DateTime edit type and to "d" (short date) otherwise.
      aGridColumn.DisplayFormat.FormatString =
        !string.IsNullOrWhiteSpace(FormatString) ? FormatString :
        (EditType == FieldConfigDateTimeType.DateTime ? "G" : "d");
      aGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
    }

    protected override FieldEditBase FieldEditCreate()
    {
      return new FieldEditBasicDate();
    }

    protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
    {
      base.FieldEditConfigure(aFieldEdit);
      DateTime? date;
      // Default gives null for a nullable field and today's date otherwise. NowDatePlusOffset
      // gives today plus the offset in days, so an offset of 7 is a week ahead and -1 is
      // yesterday. Other values leave the editor's DefaultValue unchanged. Dates come from
      // DateTime.Now.Date, which is local midnight.
      switch (DefaultValueType)
      {
        case FieldConfigDateTimeDefaultValueType.Default:
          if (Nullable)
          {
            aFieldEdit.DefaultValue = null;
          }
          else
          {
            date = DateTime.Now.Date;
            aFieldEdit.DefaultValue = date;
          }
          break;
        case FieldConfigDateTimeDefaultValueType.NowDatePlusOffset:
          date = DateTime.Now.Date;
          date = date.Value.AddDays((int)this["DefaultValueOffset"]);
          aFieldEdit.DefaultValue = date;
          break;
      }

      // Only a FieldEditBasicDate gets these settings. Its format comes from EditType alone and
      // ignores FormatString.
      var aDate = (aFieldEdit as FieldEditBasicDate);
      if (aDate != null)
      {
        aDate.Nullable = Nullable;
        var aVistaTime = EditType == FieldConfigDateTimeType.DateTime;
        aDate.VistaTime = aVistaTime;
        aDate.Format = aVistaTime ? "G" : "d";
      }
    }

    #endregion
  }
}
