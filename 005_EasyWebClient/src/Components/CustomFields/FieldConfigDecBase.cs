/*
 * Holds the settings of a decimal custom field in a property bag: maximum, minimum, default value
 * and a precision of 0 to 6 digits, added to the inherited nullable flag. CreateProperties
 * registers the entries, ResetToDefault and LoadFromConfigItem fill them, and SaveToConfigItem
 * writes them back into the config item as XML-formatted strings. The same bag values later set
 * the grid column width and the decimal editor that FieldEditCreate builds and FieldEditConfigure
 * sets up. Each override calls its base first, so inherited settings are handled before these.
 */
using System;
using System.ComponentModel;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
	/// <summary>
	/// Decimal base
	/// </summary>
	public abstract class FieldConfigDecBase : FieldConfigNullableBase
	{
		/// <summary>
		/// Field type name
		/// </summary>
		public override string FieldTypeName
		{
			get { return Resources.FieldConfigDecBase_FieldTypeName; }
		}

		/// <summary>
		/// On event set value
		/// </summary>
		protected override void OnSetValue(object sender, PropertySpecEventArgs e)
		{
			if (e.Property.Name == "Precission")
			{
				int _Precission = (int)e.Value;
				if (_Precission > 6)
				{
					this["Precission"] = 6;
					e.Value = 6;
				}
				else if (_Precission < 0)
				{
					this["Precission"] = 0;
					e.Value = 0;
				}
			}
		}

		/// <summary>
		/// Create properties
		/// </summary>
		protected override void CreateProperties()
		{
			base.CreateProperties();
			// Maximum, minimum and default start with no value (nullable decimals); only precision
			// gets a starting value, taken from PrecissionDefault.
			AddProperty(new PropertySpec("Maximum", typeof(decimal?),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigDecBase_CreateProperties_Maximum_Description)
					   { DisplayName = Resources.FieldConfigDecBase_CreateProperties_Maximum_DisplayName}, true);
			AddProperty(new PropertySpec("Minimum", typeof(decimal?),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigDecBase_CreateProperties_Minimum_Description)
					   { DisplayName = Resources.FieldConfigDecBase_CreateProperties_Minimum_DisplayName}, true);
			AddProperty(new PropertySpec("DefaultValue", typeof(decimal?),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigDecBase_CreateProperties_DefaultValue_Description)
					   { DisplayName = Resources.FieldConfigDecBase_CreateProperties_DefaultValue_DisplayName}, true);
			AddProperty(new PropertySpec("Precission", typeof(int),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigDecBase_CreateProperties_Precission_Description, PrecissionDefault)
					   { DisplayName = Resources.FieldConfigDecBase_CreateProperties_Precission_DisplayName}, true);
		}

		/// <summary>
		/// Reset to default
		/// </summary>
		public override void ResetToDefault()
		{
			base.ResetToDefault();
			this["Maximum"] = null;
			this["Minimum"] = null;
			this["DefaultValue"] = null;
			this["Precission"] = PrecissionDefault;
		}

		/// <summary>
		/// Precision used when nothing else applies: at creation, on reset, and on load when the
		/// stored text cannot be read.
		/// </summary>
		private int PrecissionDefault
		{
			get { return 3; }
		}

		/// <summary>
		/// Load from config item
		/// </summary>
		public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.LoadFromConfigItem(aConfigItem);

			// Each setting is parsed on its own with XmlConvert, so a missing, empty or malformed
			// entry throws, is caught and falls back to null (or to 3 for precision) without
			// affecting the others.
			try { this["Maximum"] = XmlConvert.ToDecimal(aConfigItem.GetProperty("Maximum")); }
			catch { this["Maximum"] = null; }
			try { this["Minimum"] = XmlConvert.ToDecimal(aConfigItem.GetProperty("Minimum")); }
			catch { this["Minimum"] = null; }
			try { this["DefaultValue"] = XmlConvert.ToDecimal(aConfigItem.GetProperty("DefaultValue")); }
			catch { this["DefaultValue"] = null; }
			try { this["Precission"] = XmlConvert.ToInt32(aConfigItem.GetProperty("Precission")); }
			catch { this["Precission"] = PrecissionDefault; }
		}

		/// <summary>
		/// Save to config item
		/// </summary>
		public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.SaveToConfigItem(aConfigItem);

			decimal? _Maximum = this["Maximum"].GetNullable<decimal>();
			// A null value is saved as an empty string, which LoadFromConfigItem fails to parse
			// and turns back into null; a value like 12.5 is saved as "12.5" in invariant XML
			// form.
			aConfigItem.NextProperties["Maximum"] = !_Maximum.HasValue ? string.Empty : XmlConvert.ToString(_Maximum.Value);
			decimal? _Minimum = this["Minimum"].GetNullable<decimal>();
			aConfigItem.NextProperties["Minimum"] = !_Minimum.HasValue ? string.Empty : XmlConvert.ToString(_Minimum.Value);
			decimal? _DefaultValue = this["DefaultValue"].GetNullable<decimal>();
			aConfigItem.NextProperties["DefaultValue"] = !_DefaultValue.HasValue ? string.Empty : XmlConvert.ToString(_DefaultValue.Value);
			aConfigItem.NextProperties["Precission"] = XmlConvert.ToString((int)this["Precission"]);
		}

		/// <summary>
		/// Configure grid view column
		/// </summary>
		public override void ConfigureGridViewColumn(GridColumn aGridColumn)
		{
			base.ConfigureGridViewColumn(aGridColumn);
			// Decimal columns get a fixed width of 70 after the base settings are applied.
			aGridColumn.Width = 70;
		}

		/// <summary>
		/// Field edit create
		/// </summary>
		protected override FieldEditBase FieldEditCreate()
		{
			return new FieldEditBasicDecimal();
		}

		/// <summary>
		/// Field edit configure
		/// </summary>
		protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
		{
			base.FieldEditConfigure(aFieldEdit);
			// The default value goes to any editor; limits, precision and nullability are passed
			// only when the editor is the decimal editor that FieldEditCreate returns.
			aFieldEdit.DefaultValue = this["DefaultValue"];
			FieldEditBasicDecimal _FieldEditBasicDecimal = aFieldEdit as FieldEditBasicDecimal;
			if (_FieldEditBasicDecimal != null)
			{
				_FieldEditBasicDecimal.MaxValue = (decimal?)this["Maximum"];
				_FieldEditBasicDecimal.MinValue = (decimal?)this["Minimum"];
				_FieldEditBasicDecimal.Precission = (int)this["Precission"];
				_FieldEditBasicDecimal.Nullable = Nullable;
			}
		}
	}
}
