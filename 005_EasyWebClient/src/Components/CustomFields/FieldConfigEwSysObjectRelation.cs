/*
 * Describes a custom field whose value points to an object supplied by a relation provider, which
 * is chosen by its identifier. The identifier and a provider-specific configuration string live in
 * the property bag under "RelationProvider" and "RelationProviderConfiguration". They are saved to
 * and loaded from a CustomFieldConfigItem, and the configuration property stays read-only while no
 * provider is set. At run time the provider, found through UserObjectRelationManager, builds the
 * field editor; when none is found, a read-only text editor coloured by the error is used instead.
 * Grid helpers work out cell text and error flags through accessor delegates supplied by the
 * caller, and GetBackColorByError turns those flags into cell colours.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraGrid.Columns;
using EasyWeb.Client.EwObjects;
using EasyWeb.Client.Interfaces;
using EasyWeb.Client.Interfaces.UserObjectRelations;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
   public sealed class FieldConfigEwSysObjectRelation : FieldConfigNullableBase
   {
      /// <summary>
      /// The stored value is bound to the base name plus "Id", so "Customer" gives "CustomerId". A
      /// blank base name gives "".
      /// </summary>
      public override string FieldName
      {
         get
         {
            if (!string.IsNullOrWhiteSpace(FieldNameBase))
            {
               return FieldNameBase + "Id";
            }

            return "";
         }
      }

      public override string FieldTypeName
      {
         get
         {
            return Client.Properties.Resources.FieldConfigEwSysObjectRelation_FieldTypeName;
         }
      }

      /// <summary>
      /// The grid column binds to the matching "Title" field, so the grid shows the related
      /// object's title rather than its id; a blank base name gives "".
      /// </summary>
      public override string GridColumnFieldName
      {
         get
         {
            if (!string.IsNullOrWhiteSpace(FieldNameBase))
            {
               return FieldNameBase + "Title";
            }

            return "";
         }
      }

      public string RelationProviderConfiguration
      {
         get { return (string) this["RelationProviderConfiguration"]; }
         set { this["RelationProviderConfiguration"] = value; }
      }

      /// <summary>
      /// The bag key is "RelationProvider", but LoadFromConfigItem and SaveToConfigItem persist
      /// this value under "RelationProviderIdentifier". The setter stores null as "".
      /// </summary>
      public string RelationProviderIdentifier
      {
         get { return (string) this["RelationProvider"]; }
         set
         {
            string providerIdentifier = value;
            if (string.IsNullOrEmpty(providerIdentifier))
            {
               providerIdentifier = "";
            }
            this["RelationProvider"] = providerIdentifier;
         }
      }

      /// <summary>
      /// Subscribing to SetValue makes property-grid edits of the provider go through
      /// OnEventSetValue.
      /// </summary>
      public FieldConfigEwSysObjectRelation(string fieldNameBase, string defaultCaption)
      {
         FieldNameBase = fieldNameBase;
         DefaultCaption = defaultCaption;
         UseGridViewWidthProperty = true;
         DefaultGridViewWidth = 250;
         SetValue += OnEventSetValue;
      }

      /// <summary>
      /// Whenever the provider is changed through the bag, the configuration is cleared. The
      /// configuration property is then made read-only when the new identifier is blank. a.Value is
      /// cast to string, so the provider property must hold a string.
      /// </summary>
      private void OnEventSetValue(object sender, PropertySpecEventArgs a)
      {
         if (a.Property.Name.Equals("RelationProvider", StringComparison.OrdinalIgnoreCase))
         {
            RelationProviderConfiguration = string.Empty;
            SetPropertiesReadonlyByRelationProvider((string)a.Value);
         }
      }

      /// <summary>
      /// The configuration can be edited only while a non-blank provider identifier is set.
      /// </summary>
      private void SetPropertiesReadonlyByRelationProvider(string value)
      {
         SetPropertyReadOnly("RelationProviderConfiguration", string.IsNullOrWhiteSpace(value));
      }

      /// <summary>
      /// Both properties sit in the same relation group. The provider property opens the drop-down
      /// from UITypeEditorEwSysObjectRelation, and the configuration property opens its own editor;
      /// each has its own TypeConverter.
      /// </summary>
      protected override void CreateProperties()
      {
         base.CreateProperties();
         AddProperty(new PropertySpec("RelationProviderConfiguration", typeof (string), Client.Properties.Resources.FieldConfigEwSysObjectRelation_CreateProperties_Group_Relation, Client.Properties.Resources.FieldConfigEwSysObjectRelation_CreateProperties_RelationProviderConfiguration_Description, string.Empty, new EditorAttribute(typeof (UITypeEditorEwSysObjectRelationConfiguration), typeof (UITypeEditor)), new TypeConverterAttribute(typeof (UITypeEditorEwSysObjectRelationConfigurationTypeConverter))) { DisplayName = Client.Properties.Resources.FieldConfigEwSysObjectRelation_CreateProperties_RelationProviderConfiguration_DisplayName }, true);
         AddProperty(new PropertySpec("RelationProvider", typeof (string), Client.Properties.Resources.FieldConfigEwSysObjectRelation_CreateProperties_Group_Relation, Client.Properties.Resources.FieldConfigEwSysObjectRelation_CreateProperties_RelationProvider_Description, string.Empty, new EditorAttribute(typeof (UITypeEditorEwSysObjectRelation), typeof (UITypeEditor)), new TypeConverterAttribute(typeof (UITypeEditorEwSysObjectRelationTypeConverter))) { DisplayName = Client.Properties.Resources.FieldConfigEwSysObjectRelation_CreateProperties_RelationProvider_DisplayName }, true);
      }

      public override void ResetToDefault()
      {
         base.ResetToDefault();
         RelationProviderConfiguration = string.Empty;
         RelationProviderIdentifier = string.Empty;
         // This runs after both values are cleared, so after a reset the configuration property is
         // read-only.
         SetPropertiesReadonlyByRelationProvider(RelationProviderIdentifier);
      }

      /// <summary>
      /// Reads the provider from the "RelationProviderIdentifier" key and then updates the
      /// read-only state of the configuration property to match it.
      /// </summary>
      public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
      {
         base.LoadFromConfigItem(aConfigItem);
         RelationProviderConfiguration = aConfigItem.GetProperty("RelationProviderConfiguration");
         RelationProviderIdentifier = aConfigItem.GetProperty("RelationProviderIdentifier");
         SetPropertiesReadonlyByRelationProvider(RelationProviderIdentifier);
      }

      /// <summary>
      /// The identifier is trimmed, and a value that DataUtils.IsNull treats as null is written as
      /// an empty string. The configuration goes through Convert.ToString, so null is written as
      /// "".
      /// </summary>
      public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
      {
         base.SaveToConfigItem(aConfigItem);
         object relationProvider = this["RelationProvider"];
         string relationProviderIdentifier = DataUtils.IsNull(relationProvider) ? string.Empty : relationProvider.ToString().Trim();
         aConfigItem.NextProperties["RelationProviderIdentifier"] = relationProviderIdentifier;
         aConfigItem.NextProperties["RelationProviderConfiguration"] = Convert.ToString(this["RelationProviderConfiguration"]);
      }

      /// <summary>
      /// Bundles, for one relation column, the field name it answers to and delegates. The
      /// delegates read a data item's relation title, its value and its provider identifier for
      /// comparison, and store the computed error back on the item.
      /// </summary>
      public class EwSysObjectRelationCellStyleParams<T>
      {
         public string FieldNameToCompare { get; }
         public Func<T, string> RelationTitleColumnValue { get; }
         public Func<T, object> RelationColumnValue { get; }
         public Func<T, string> RelationColumnValueToProviderCompare { get; }
         public Action<T, EwObjectsRelationHelper.RelationValueError> SetItemError { get; }

         public EwSysObjectRelationCellStyleParams(string fieldNameToCompare, Func<T, string> relationTitleColumnValue, Func<T, object> relationColumnValue, Func<T, string> relationColumnValueToProviderCompare, Action<T, EwObjectsRelationHelper.RelationValueError> setItemError)
         {
            FieldNameToCompare = fieldNameToCompare;
            RelationTitleColumnValue = relationTitleColumnValue;
            RelationColumnValue = relationColumnValue;
            RelationColumnValueToProviderCompare = relationColumnValueToProviderCompare;
            SetItemError = setItemError;
         }
      }

      /// <summary>
      /// Uses the first parameter set whose FieldNameToCompare equals the column name, ignoring
      /// case, and stops there. It fetches the data item, computes the error with this field's
      /// RelationProviderIdentifier, stores it through SetItemError and returns it. The result is
      /// null when the collection is null, no entry matches, or the data item is null.
      /// </summary>
      public EwObjectsRelationHelper.RelationValueError? GetRelationCellError<T>(Func<T> provideDataItem, string columnFieldNameToCompare, IEnumerable<EwSysObjectRelationCellStyleParams<T>> relationCellStyleParamsCollection)
      {
         EwObjectsRelationHelper.RelationValueError? result = null;
         if (relationCellStyleParamsCollection != null)
         {
            foreach (EwSysObjectRelationCellStyleParams<T> relationCellStyleParams in relationCellStyleParamsCollection)
            {
               if (string.Equals(columnFieldNameToCompare, relationCellStyleParams.FieldNameToCompare, StringComparison.InvariantCultureIgnoreCase))
               {
                  // provideDataItem is called only after a match, so columns that are not relation
                  // columns never fetch the item.
                  T dataItem = provideDataItem();
                  if (dataItem == null)
                  {
                     break;
                  }
                  EwObjectsRelationHelper.RelationValueError error = EwObjectsRelationHelper.GetColumnValueError(dataItem, relationCellStyleParams.RelationTitleColumnValue(dataItem), relationCellStyleParams.RelationColumnValue, relationCellStyleParams.RelationColumnValueToProviderCompare(dataItem), RelationProviderIdentifier);
                  relationCellStyleParams.SetItemError(dataItem, error);
                  result = error;
                  break;
               }
            }
         }

         return result;
      }

      /// <summary>
      /// Parameters for GetGridViewCellText: the matching field name and delegates that read the
      /// relation title and the relation value.
      /// </summary>
      public class EwObjectRelationCalcCellTextParams<T>
      {
         public string FieldNameToCompare { get; set; }
         public Func<T, string> RelationTitleColumnValue { get; set; }
         public Func<T, object> RelationColumnValue { get; set; }

         public EwObjectRelationCalcCellTextParams(string fieldNameToCompare, Func<T, string> relationTitleColumnValue, Func<T, object> relationColumnValue)
         {
            FieldNameToCompare = fieldNameToCompare;
            RelationTitleColumnValue = relationTitleColumnValue;
            RelationColumnValue = relationColumnValue;
         }
      }

      /// <summary>
      /// Shows the raw relation value only when the value is set and the title is null. For
      /// example, an item with value 42 and no title gives "42". An item with a title, a null
      /// value, no matching entry or a null data item gives null.
      /// </summary>
      public string GetGridViewCellText<T>(Func<T> provideDataItem, string columnFieldName, List<EwObjectRelationCalcCellTextParams<T>> relationCalcCellTextParamsCollection) where T : class
      {
         if (relationCalcCellTextParamsCollection != null)
         {
            foreach (EwObjectRelationCalcCellTextParams<T> relationCalcCellTextParams in relationCalcCellTextParamsCollection)
            {
               if (string.Equals(columnFieldName, relationCalcCellTextParams.FieldNameToCompare, StringComparison.InvariantCultureIgnoreCase))
               {
                  T dataItem = provideDataItem();
                  if (dataItem == null)
                  {
                     break;
                  }
                  object aValue = relationCalcCellTextParams.RelationColumnValue(dataItem);
                  if (!DataUtils.IsNull(aValue) && DataUtils.IsNull(relationCalcCellTextParams.RelationTitleColumnValue(dataItem)))
                  {
                     return aValue.ToString();
                  }

                  break;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// String values are shown as they are; any other value, including null, gives null.
      /// </summary>
      public override string CalcGridViewCellText(GridColumn aGridColumn, object aValue)
      {
         string result = null;
         if (aValue is string)
         {
            result = (string)aValue;
         }
         return result;
      }

      public override Color? GetGridViewCellBackColor(GridColumn aGridColumn, object aValue)
      {
         // The value is taken as a boxed RelationValueError; anything else becomes null through
         // the as-cast and gives no colour.
         return GetBackColorByError(aValue as EwObjectsRelationHelper.RelationValueError?);
      }

      /// <summary>
      /// Flags are tested in a fixed order and the first one that is set decides the colour. For
      /// example, NotExists together with ProviderDiffers gives the pale orange (255, 216, 201) of
      /// NotExists, the same colour the provider drop-down uses for entries that do not exist.
      /// </summary>
      private Color? GetBackColorByError(EwObjectsRelationHelper.RelationValueError? err)
      {
         if (err != null)
         {
            if ((err.Value & EwObjectsRelationHelper.RelationValueError.NotExists) == EwObjectsRelationHelper.RelationValueError.NotExists)
            {
               return Color.FromArgb(255, 216, 201);
            }
            if ((err.Value & EwObjectsRelationHelper.RelationValueError.ProviderUndefined) == EwObjectsRelationHelper.RelationValueError.ProviderUndefined)
            {
               return Color.LightCoral;
            }
            if ((err.Value & EwObjectsRelationHelper.RelationValueError.ProviderUnknown) == EwObjectsRelationHelper.RelationValueError.ProviderUnknown)
            {
               return Color.Coral;
            }
            if ((err.Value & EwObjectsRelationHelper.RelationValueError.ProviderDiffers) == EwObjectsRelationHelper.RelationValueError.ProviderDiffers)
            {
               return Color.Moccasin;
            }
            if ((err.Value & EwObjectsRelationHelper.RelationValueError.TitleOfRelationObjectIsEmpty) == EwObjectsRelationHelper.RelationValueError.TitleOfRelationObjectIsEmpty)
            {
               return Color.Beige;
            }
         }

         return null;
      }

      /// <summary>
      /// Uses the provider's own editor when the identifier resolves and the provider returns a
      /// non-null editor. Otherwise it falls back to a text editor that reports why.
      /// </summary>
      protected override FieldEditBase FieldEditCreate()
      {
         IUserObjectRelationProvider relationProvider = UserObjectRelationManager.FindUserObjectRelationProvider(RelationProviderIdentifier);
         if (relationProvider != null)
         {
            FieldEditBase fieldEdit = relationProvider.CreateFieldEdit(RelationProviderConfiguration);
            if (fieldEdit != null)
            {
               return fieldEdit;
            }
         }
         
         FieldEditBasicReadOnlyText result = new FieldEditBasicReadOnlyText();
         result.ReadOnly = false;
         // This marks the field config itself as ReadOnly as a side effect, not just the returned
         // editor.
         Changeability = FieldConfigItemChangeability.ReadOnly;
         // A blank identifier counts as ProviderUndefined (LightCoral). A non-blank identifier
         // that does not resolve counts as ProviderUnknown (Coral), with the identifier placed in
         // the tooltip text.
         if (string.IsNullOrWhiteSpace(RelationProviderIdentifier))
         {
            result.Tag = GetBackColorByError(EwObjectsRelationHelper.RelationValueError.ProviderUndefined);
            result.ToolTipText = EwObjectsRelationHelper.ErrorProviderUndefined;
         }
         else
         {
            // The colour is carried in Tag and applied by SetBackColorByTagValue.
            result.Tag = GetBackColorByError(EwObjectsRelationHelper.RelationValueError.ProviderUnknown);
            result.ToolTipText = string.Format(EwObjectsRelationHelper.ErrorProviderUnknownFormatString, RelationProviderIdentifier);
         }
         SetBackColorByTagValue(result);
         result.EditValueChanged += delegate {};
         return result;
      }

      /// <summary>
      /// Applies the background only when Tag holds a Color; any other Tag leaves the editor
      /// unchanged.
      /// </summary>
      private void SetBackColorByTagValue(FieldEditBasicReadOnlyText fer)
      {
         Color? d = fer.Tag as Color?;
         if (d != null)
         {
            fer.SetBackgroundColor(d.Value);
         }
      }

      /// <summary>
      /// Asks the provider found for the current identifier to create its configuration control.
      /// </summary>
      public ConfigurationControl GetFieldConfigControl()
      {
         return UserObjectRelationManager.FindUserObjectRelationProvider(RelationProviderIdentifier).CreateConfigControl();
      }

      protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
      {
         base.FieldEditConfigure(aFieldEdit);
         // Runs after the base configuration so that this field's Nullable setting is the one the
         // editor ends up with.
         aFieldEdit.Nullable = Nullable;
      }
   }
}
