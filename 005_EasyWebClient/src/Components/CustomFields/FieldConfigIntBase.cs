/*
 * Holds the settings of an integer custom field (optional maximum, minimum and default value) on
 * top of the inherited nullable flag, mirroring the decimal variant but without a precision. The
 * values live in the property bag: CreateProperties registers them, ResetToDefault clears them,
 * LoadFromConfigItem parses them from the config item and SaveToConfigItem writes them back as
 * XML-formatted strings. FieldEditCreate returns an integer editor, and FieldEditConfigure passes
 * it these limits and the nullable flag.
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
	/// Integer base
	/// </summary>
	public abstract class FieldConfigIntBase : FieldConfigNullableBase
	{
		/// <summary>
		/// Field type name
		/// </summary>
		public override string FieldTypeName
		{
			get { return Resources.FieldConfigIntBase_FieldTypeName; }
		}

		/// <summary>
		/// Create properties
		/// </summary>
		protected override void CreateProperties()
		{
			base.CreateProperties();
			// All three entries are nullable ints with no starting value, so an unset limit stays
			// null and sets no bound on the editor.
			AddProperty(new PropertySpec("Maximum", typeof(int?),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigIntBase_CreateProperties_Maximum_Description)
					   { DisplayName = Resources.FieldConfigIntBase_CreateProperties_Maximum_DisplayName}, true);
			AddProperty(new PropertySpec("Minimum", typeof(int?),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigIntBase_CreateProperties_Minimum_Description)
					   { DisplayName = Resources.FieldConfigIntBase_CreateProperties_Minimum_DisplayName}, true);
			AddProperty(new PropertySpec("DefaultValue", typeof(int?),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigIntBase_CreateProperties_DefaultValue_Description)
					   { DisplayName = Resources.FieldConfigIntBase_CreateProperties_DefaultValue_DisplayName}, true);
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
		}

		/// <summary>
		/// Load from config item
		/// </summary>
		public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.LoadFromConfigItem(aConfigItem);

			// A missing, empty or non-integer entry makes XmlConvert throw; the exception is
			// caught and the setting is left null. Each entry is parsed independently.
			try { this["Maximum"] = XmlConvert.ToInt32(aConfigItem.GetProperty("Maximum")); }
			catch { this["Maximum"] = null;  }
			try { this["Minimum"] = XmlConvert.ToInt32(aConfigItem.GetProperty("Minimum")); }
			catch { this["Minimum"] = null; }
			try { this["DefaultValue"] = XmlConvert.ToInt32(aConfigItem.GetProperty("DefaultValue")); }
			catch { this["DefaultValue"] = null; }
		}

		/// <summary>
		/// Save to config item
		/// </summary>
		public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.SaveToConfigItem(aConfigItem);

			// The value is held as a nullable number and cast back to int before formatting, so 42
			// is saved as "42" and null as an empty string, which loads back as null.
			decimal? _Maximum = this["Maximum"].GetNullable<int>();
			aConfigItem.NextProperties["Maximum"] = !_Maximum.HasValue ? string.Empty : XmlConvert.ToString((int)_Maximum.Value);
			decimal? _Minimum = this["Minimum"].GetNullable<int>();
			aConfigItem.NextProperties["Minimum"] = !_Minimum.HasValue ? string.Empty : XmlConvert.ToString((int)_Minimum.Value);
			decimal? _DefaultValue = this["DefaultValue"].GetNullable<int>();
			aConfigItem.NextProperties["DefaultValue"] = !_DefaultValue.HasValue ? string.Empty : XmlConvert.ToString((int)_DefaultValue.Value);
		}

		/// <summary>
		/// Configure grid view column
		/// </summary>
		public override void ConfigureGridViewColumn(GridColumn aGridColumn)
		{
			base.ConfigureGridViewColumn(aGridColumn);
			// Integer columns get a fixed width of 66.
			aGridColumn.Width = 66;
		}

		/// <summary>
		/// Field edit create
		/// </summary>
		protected override FieldEditBase FieldEditCreate()
		{
			return new FieldEditBasicInt();
		}

		/// <summary>
		/// Field edit configure
		/// </summary>
		protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
		{
			base.FieldEditConfigure(aFieldEdit);
			// DefaultValue goes to any editor; the limits and Nullable are set only when the
			// editor is the integer editor.
			aFieldEdit.DefaultValue = this["DefaultValue"];
			FieldEditBasicInt _FieldEditBasicInt = aFieldEdit as FieldEditBasicInt;
			if (_FieldEditBasicInt != null)
			{
				_FieldEditBasicInt.MaxValue = (int?)this["Maximum"];
				_FieldEditBasicInt.MinValue = (int?)this["Minimum"];
				_FieldEditBasicInt.Nullable = Nullable;
			}
		}
	}
}
