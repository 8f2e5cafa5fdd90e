/*
 * Adds a Nullable flag, defaulting to true, to the field configurations derived from it, and
 * carries it through the property bag on reset, load and save.
 */
using System;
using System.Xml;
using Zenrilin.PropertyBag;
using EasyWeb.Interfaces.Configuration.CustomFields;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.Components.CustomFields
{
	/// <summary>
	/// Nullable config base
	/// </summary>
	public abstract class FieldConfigNullableBase : FieldConfigBase
	{
		/// <summary>
		/// Create properties
		/// </summary>
		protected override void CreateProperties()
		{
			base.CreateProperties();
			Properties.Add(new PropertySpec("Nullable", typeof(bool),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigNullableBase_CreateProperties_Nullable_Description, true)
					   { DisplayName = Resources.FieldConfigNullableBase_CreateProperties_Nullable_DisplayName});
		}

		/// <summary>
		/// Nullable
		/// </summary>
		public bool Nullable
		{
			get
			{
				// Reading falls back to true when the bag holds no bool, so an unset flag behaves
				// like "empty value allowed".
				try { return (bool)this["Nullable"]; }
				catch { return true; }
			}
			set { this["Nullable"] = value; }
		}

		/// <summary>
		/// Reset to default
		/// </summary>
		public override void ResetToDefault()
		{
			base.ResetToDefault();
			this["Nullable"] = true;
		}

		/// <summary>
		/// Load from config item
		/// </summary>
		public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.LoadFromConfigItem(aConfigItem);
			// A missing or unreadable entry yields true, matching the reset default. Saving writes
			// "true" or "false" in XML form.
			try { this["Nullable"] = XmlConvert.ToBoolean(aConfigItem.GetProperty("Nullable")); }
			catch { this["Nullable"] = true; }
		}

		/// <summary>
		/// Save to config item
		/// </summary>
		public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.SaveToConfigItem(aConfigItem);
			aConfigItem.NextProperties["Nullable"] = XmlConvert.ToString((bool)this["Nullable"]);
		}
	}
}
