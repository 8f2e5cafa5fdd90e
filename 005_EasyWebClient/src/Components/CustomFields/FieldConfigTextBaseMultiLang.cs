/*
 * Extends the text field configuration with a MultiLanguage flag; for the plain text edit type,
 * the flag switches the editor to a language-context editor. The flag is offered as a property
 * only while UseMultiLanguageProperty is set. A second SetValue handler, added after the base one,
 * makes the flag read-only whenever the edit type is not plain text. Reset, load and save keep the
 * flag in the property bag alongside the inherited settings.
 */
using System;
using System.Xml;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
	/// <summary>
	/// Text base multi language
	/// </summary>
	public abstract class FieldConfigTextBaseMultiLang : FieldConfigTextBase, IMultiLanguage
	{
		/// <summary>
		/// Default is multi lang
		/// </summary>
		public bool DefaultIsMultiLang { get; set; }
		/// <summary>
		/// Use multi language
		/// </summary>
		public bool UseMultiLanguageProperty { get; set; }

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="fieldNameBase">Field name base</param>
		/// <param name="defaultCaption">Default caption</param>
		/// <param name="maxLength">Field max lenght</param>
		protected FieldConfigTextBaseMultiLang(string fieldNameBase, string defaultCaption, int maxLength = -1) :
			base (fieldNameBase, defaultCaption, maxLength)
		{
			// Runs alongside the base class handler, which locks ItemsDefinition; this one locks
			// MultiLanguage on the same EditType changes.
			SetValue += OnEventSetValue;
			DefaultIsMultiLang = false;
			UseMultiLanguageProperty = true;
		}

		private void SetPropertiesReadonlyByEditType(FieldConfigTextType editType)
		{
			// Without the MultiLanguage property there is nothing to lock, so the call is skipped.
			if (UseMultiLanguageProperty)
			{
				SetPropertyReadOnly("MultiLanguage", editType != FieldConfigTextType.TextField);
			}
		}
		private void OnEventSetValue(object sender, PropertySpecEventArgs e)
		{
			if (e.Property.Name.Equals("EditType", StringComparison.OrdinalIgnoreCase))
			{
				SetPropertiesReadonlyByEditType((FieldConfigTextType)e.Value);
			}
		}
		
		/// <summary>
		/// Create properties
		/// </summary>
		protected override void CreateProperties()
		{
			base.CreateProperties();
			if (UseMultiLanguageProperty)
			{
				AddProperty(new PropertySpec("MultiLanguage", typeof(bool),
						   Resources.FieldConfigTextBase_CreateProperties_Group_TextField,
						   Resources.FieldConfigTextBaseMultiLang_CreateProperties_MultiLanguage_Description, false)
						   { DisplayName = Resources.FieldConfigTextBaseMultiLang_CreateProperties_MultiLanguage_DisplayName}, true);
			}
		}

		/// <summary>
		/// Reset to default
		/// </summary>
		public override void ResetToDefault()
		{
			base.ResetToDefault();
			// When the property is offered, the flag resets to false; when it is hidden, it takes
			// DefaultIsMultiLang, e.g. hidden with DefaultIsMultiLang true gives true.
			MultiLanguage = !UseMultiLanguageProperty && DefaultIsMultiLang;
			SetPropertiesReadonlyByEditType(this.EditType);
		}

		/// <summary>
		/// Load from config item
		/// </summary>
		public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.LoadFromConfigItem(aConfigItem);
			// When the property is hidden, the stored entry is ignored and the current flag is
			// kept, while saving still writes it.
			if (UseMultiLanguageProperty)
			{
				MultiLanguage = aConfigItem.GetProperty("MultiLanguage", false);
			}
			SetPropertiesReadonlyByEditType(this.EditType);
		}

		/// <summary>
		/// Save to config item
		/// </summary>
		public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.SaveToConfigItem(aConfigItem);
			aConfigItem.NextProperties["MultiLanguage"] = XmlConvert.ToString(MultiLanguage);
		}
		
		/// <summary>
		/// Multi language
		/// </summary>
		public bool MultiLanguage
		{
			// Convert.ToBoolean turns an unset (null) entry into false.
			get { return Convert.ToBoolean(this["MultiLanguage"]); }
			set { this["MultiLanguage"] = value; }
		}

		/// <summary>
		/// Field edit create
		/// </summary>
		protected override FieldEditBase FieldEditCreate()
		{
			// Multi-language editing applies only to plain text; list-based types fall through to
			// the base editors even with the flag set.
			if (MultiLanguage && EditType == FieldConfigTextType.TextField)
			{
				Components.FieldEditors.FieldEditLangContext _Result = new Components.FieldEditors.FieldEditLangContext();
				// A length limit also turns off AutoInit on the language editor; without a limit,
				// AutoInit keeps the editor's own value.
				if (MaxLength > -1)
				{
					_Result.MaxLength = MaxLength;
					_Result.AutoInit = false;
				}
				return _Result;
			}
			return base.FieldEditCreate();
		}

		/// <summary>
		/// Field edit configure
		/// </summary>
		protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
		{
			base.FieldEditConfigure(aFieldEdit);
			// Copies the text settings to the language editor built by FieldEditCreate; any other
			// editor keeps only what the base configuration gave it.
			if (MultiLanguage)
			{
				Components.FieldEditors.FieldEditLangContext _FieldEditLangContext = aFieldEdit as Components.FieldEditors.FieldEditLangContext;
				if (_FieldEditLangContext != null)
				{
					_FieldEditLangContext.Mask = (string)this["Mask"];
					_FieldEditLangContext.DefaultValue = this["DefaultValue"];
					_FieldEditLangContext.TrimValue = (bool)this["TrimValue"];
					return;
				}
			}
		}
	}
}
