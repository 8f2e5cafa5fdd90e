/*
 * Describes a long text custom field through three property-bag entries, EditType, DefaultValue
 * and MultiLanguage, added to what FieldConfigBase keeps. CreateProperties registers the entries,
 * and ResetToDefault sets them back to their starting values. LoadFromConfigItem and
 * SaveToConfigItem move them between the bag and a CustomFieldConfigItem as strings.
 * FieldEditCreate picks one of four editors from EditType and MultiLanguage, and
 * FieldEditConfigure hands that editor the default value. Each override calls the base member
 * first, so the base entries are handled before these.
 */
using System;
using System.Xml;
using EasyWeb.Client.Components.FieldEditors;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.PropertyBag;

namespace EasyWeb.Client.Components.CustomFields
{
	/// <summary>
	/// Long text field without a length limit: plain text in a text block, or HTML in an editor that
	/// CustomFieldsHelper.CreateExtraTabs places on a tab of its own. With MultiLanguage the
	/// language-context editors are used, which CustomFieldsContainer connects to its language.
	/// </summary>
	public abstract class FieldConfigTextBlockBase : FieldConfigBase, IMultiLanguage
	{
		public override string FieldTypeName
		{
			get { return Resources.FieldConfigTextBase_FieldTypeName; }
		}

		protected FieldConfigTextBlockBase(string fieldNameBase, string defaultCaption)
		{
			FieldNameBase = fieldNameBase;
			DefaultCaption = defaultCaption;
			UseGridViewWidthProperty = true;
		}

		protected override void CreateProperties()
		{
			base.CreateProperties();
			Properties.Add(new PropertySpec("EditType", typeof(FieldConfigTextBlockType),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigTextBase_CreateProperties_EditType_Description, FieldConfigTextBlockType.PlainText)
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_EditType_DisplayName });
			Properties.Add(new PropertySpec("DefaultValue", typeof(string),
					   Resources.FieldConfigTextBase_CreateProperties_Group_TextField,
					   Resources.FieldConfigTextBase_CreateProperties_DefaultValue_Description, string.Empty)
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_DefaultValue_DisplayName });
			Properties.Add(new PropertySpec("MultiLanguage", typeof(bool),
					   Resources.FieldConfigTextBase_CreateProperties_Group_TextField,
					   Resources.FieldConfigTextBaseMultiLang_CreateProperties_MultiLanguage_Description, false)
					   { DisplayName = Resources.FieldConfigTextBaseMultiLang_CreateProperties_MultiLanguage_DisplayName });
		}

		public override void ResetToDefault()
		{
			base.ResetToDefault();
			this["EditType"] = FieldConfigTextBlockType.PlainText;
			this["DefaultValue"] = null;
			this["MultiLanguage"] = false;
		}

		/// <summary>
		/// The edit type name is read ignoring case; a missing or unknown one gives PlainText.
		/// </summary>
		public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.LoadFromConfigItem(aConfigItem);
			this["DefaultValue"] = aConfigItem.GetProperty("DefaultValue");
			this["MultiLanguage"] = aConfigItem.GetProperty("MultiLanguage", false);
			// Parsing ignores case, so "htmltab" gives HtmlTab. A missing property is passed to
			// Enum.Parse as null, which throws, so the catch sets PlainText.
			try { this["EditType"] = (FieldConfigTextBlockType)Enum.Parse(typeof(FieldConfigTextBlockType), aConfigItem.GetProperty("EditType"), true); }
			catch { this["EditType"] = FieldConfigTextBlockType.PlainText; }
		}

		public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.SaveToConfigItem(aConfigItem);
			// After ResetToDefault the entry is null, and Convert.ToString of a null object gives
			// an empty string, so "" is saved.
			aConfigItem.NextProperties["DefaultValue"] = Convert.ToString(this["DefaultValue"]);
			// XmlConvert writes the lowercase XML form, "true" or "false".
			aConfigItem.NextProperties["MultiLanguage"] = XmlConvert.ToString(MultiLanguage);
			// The enum name, such as "HtmlTab", is written, which LoadFromConfigItem parses back.
			aConfigItem.NextProperties["EditType"] = Convert.ToString(EditType);
		}

		public FieldConfigTextBlockType EditType
		{
			// The cast needs a boxed FieldConfigTextBlockType in the bag; ResetToDefault and
			// LoadFromConfigItem only store such values.
			get { return (FieldConfigTextBlockType)this["EditType"]; }
			set { this["EditType"] = value; }
		}

		public bool MultiLanguage
		{
			// Convert.ToBoolean also accepts a stored "True"/"False" string, and a null entry
			// reads as false.
			get { return Convert.ToBoolean(this["MultiLanguage"]); }
			set { this["MultiLanguage"] = value; }
		}

		protected override FieldEditBase FieldEditCreate()
		{
			// HtmlTab with MultiLanguage gives FieldEditHtmlLangContext. Any other edit type gives
			// one of the plain-text editors.
			if (EditType == FieldConfigTextBlockType.HtmlTab)
			{
				if (MultiLanguage) return new FieldEditHtmlLangContext();
				return new FieldEditBasicTextHtml();
			}
			if (MultiLanguage) return new FieldEditLangContext();
			return new FieldEditBasicTextBlock();
		}

		protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
		{
			base.FieldEditConfigure(aFieldEdit);
			// The raw bag value is passed on, so it may be null rather than an empty string.
			aFieldEdit.DefaultValue = this["DefaultValue"];
		}
	}
}
