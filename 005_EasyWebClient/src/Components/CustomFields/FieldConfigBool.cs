/*
 * Configures a boolean field. It adds a DefaultValue property, fixes the grid column width at 40
 * and edits the value with a checkbox. DefaultValue can be null after loading and is written back
 * as false.
 */
using System;
using DevExpress.XtraGrid.Columns;
using Zenrilin.Data;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
  public sealed class FieldConfigBool : FieldConfigBase
  {
    #region Konstruktor

    /// <summary>
    /// Only the names and caption are set here; the specs and values appear only when Init is
    /// called.
    /// </summary>
    public FieldConfigBool(string fieldNameBase, string defaultCaption)
    {
      FieldNameBase = fieldNameBase;
      DefaultCaption = defaultCaption;
    }

    #endregion
    #region Basic

    public override string FieldTypeName
    {
      get { return Resources.FieldConfigBool_FieldTypeName; }
    }

    #endregion

    protected override void CreateProperties()
    {
      base.CreateProperties();

      Properties.Add(new PropertySpec("DefaultValue", typeof(bool),
        Resources.FieldConfigBase_CreateProperties_Group_Properties, Resources.FieldConfigBool_CreateProperties_DefaultValue_Description)
      {
        DisplayName = Resources.FieldConfigBool_CreateProperties_DefaultValue_DisplayName
      });
    }

    #region LoadSave

    public override void ResetToDefault()
    {
      base.ResetToDefault();
      this["DefaultValue"] = false;
    }
    public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
    {
      base.LoadFromConfigItem(aConfigItem);

      // If GetProperty<bool> throws for a missing or unreadable value, DefaultValue is left null
      // rather than false.
      try { this["DefaultValue"] = aConfigItem.GetProperty<bool>("DefaultValue"); }
      catch { this["DefaultValue"] = null; } // Kompatibilita: default hodnota není definována jako asi ve většině fieldů – je null namísto Enum.FirstValue.
    }

    public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
    {
      base.SaveToConfigItem(aConfigItem);

      // A null DefaultValue is saved as false, so after a save and reload it reads false.
      var dv = this["DefaultValue"].GetNullable<bool>().GetValueOrDefault(); // Kompatibilita: default hodnota není definována jako asi ve většině fieldů – je null namísto Enum.FirstValue.
      aConfigItem.SetProperty<bool>("DefaultValue", dv);
    }

    #endregion

    #region GridView Column

    public override void ConfigureGridViewColumn(GridColumn aGridColumn)
    {
      base.ConfigureGridViewColumn(aGridColumn);

      // Replaces whatever width the base derived from GridViewWidth.
      aGridColumn.Width = 40;
    }

    protected override FieldEditBase FieldEditCreate()
    {
      return new FieldEditBasicCheckBox { Indent = true };
    }

    protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
    {
      base.FieldEditConfigure(aFieldEdit);
      // Passes the stored value as it is, so the editor can receive null.
      aFieldEdit.DefaultValue = this["DefaultValue"];
    }
    #endregion
  }
}
