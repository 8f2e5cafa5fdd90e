/*
 * Configures a text custom field that can be edited as free text, as a choice from a list, as a
 * list choice that also accepts typed text, or as a set of checkable options. The edit type
 * decides which editor FieldEditCreate builds and whether the grid shows stored values or item
 * texts. The multi-line ItemsDefinition is parsed into the Items array each time it is assigned,
 * and that array feeds both paths. A SetValue handler keeps ItemsDefinition read-only while the
 * edit type is plain text. On save, scalar settings go to the config item's properties and the
 * item list goes to its extensions element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Xml;
using DevExpress.XtraGrid.Columns;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;
using Zenrilin.PropertyBag;
using Zenrilin.Xml;

namespace EasyWeb.Client.Components.CustomFields
{
	/// <summary>
	/// Text base
	/// </summary>
	public abstract class FieldConfigTextBase : FieldConfigBase
	{
		/// <summary>
		/// Field type name
		/// </summary>
		public override string FieldTypeName
		{
			get { return Resources.FieldConfigTextBase_FieldTypeName; }
		}

		/// <summary>
		/// Field max length
		/// </summary>
		public int MaxLength { get; set; }

		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="fieldNameBase">Field name base</param>
		/// <param name="defaultCaption">Default caption</param>
		/// <param name="maxLength">Field max lenght</param>
		protected FieldConfigTextBase(string fieldNameBase, string defaultCaption, int maxLength = -1)
		{
			FieldNameBase = fieldNameBase;
			DefaultCaption = defaultCaption;
			// Lets the column width come from a stored setting, which ConfigureGridViewColumn uses
			// when it is nonzero.
			UseGridViewWidthProperty = true;
			// A MaxLength of -1 means no limit is passed to the text editor; only values above -1
			// are applied in FieldEditCreate.
			MaxLength = maxLength;
			// Subscribing here means each EditType change reported through SetValue also updates
			// whether ItemsDefinition is read-only.
			SetValue += OnEventSetValue;
		}

		private void OnEventSetValue(object sender, PropertySpecEventArgs e)
		{
			// The item list is editable only for list-based edit types; for TextField it is
			// locked, so switching to Select unlocks it.
			if (e.Property.Name.Equals("EditType", StringComparison.OrdinalIgnoreCase))
			{
				SetPropertyReadOnly("ItemsDefinition", (FieldConfigTextType)e.Value == FieldConfigTextType.TextField);
			}
		}

		/// <summary>
		/// Create properties
		/// </summary>
		protected override void CreateProperties()
		{
			base.CreateProperties();
			Properties.Add(new PropertySpec("EditType", typeof(FieldConfigTextType),
					   Resources.FieldConfigBase_CreateProperties_Group_Properties,
					   Resources.FieldConfigTextBase_CreateProperties_EditType_Description, FieldConfigTextType.TextField)
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_EditType_DisplayName});
			// Mask and TrimValue reach only the plain text editor, while DefaultValue is also
			// passed to the list editors in FieldEditConfigure.
			Properties.Add(new PropertySpec("Mask", typeof(string),
					   Resources.FieldConfigTextBase_CreateProperties_Group_TextField,
					   Resources.FieldConfigTextBase_CreateProperties_Mask_Description, string.Empty)
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_Mask_DisplayName});
			Properties.Add(new PropertySpec("DefaultValue", typeof(string),
					   Resources.FieldConfigTextBase_CreateProperties_Group_TextField,
					   Resources.FieldConfigTextBase_CreateProperties_DefaultValue_Description, string.Empty)
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_DefaultValue_DisplayName});
			
			// Items
			AddProperty(new PropertySpec("ItemsDefinition", typeof(string),
					   Resources.FieldConfigTextBase_CreateProperties_Group_ItemsField,
					   Resources.FieldConfigTextBase_CreateProperties_ItemsDefinition_Description, string.Empty,
					   new EditorAttribute(typeof(MultilineStringEditor), typeof(UITypeEditor)),
					   new TypeConverterAttribute(typeof(MultilineStringConverter)))
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_ItemsDefinition_DisplayName}, true);
			Properties.Add(new PropertySpec("TrimValue", typeof(bool),
					   Resources.FieldConfigTextBase_CreateProperties_Group_TextField,
					   Resources.FieldConfigTextBase_CreateProperties_TrimValue_Description, true)
					   { DisplayName = Resources.FieldConfigTextBase_CreateProperties_TrimValue_DisplayName});
		}

		/// <summary>
		/// Reset to default
		/// </summary>
		public override void ResetToDefault()
		{
			base.ResetToDefault();
			this["Mask"] = string.Empty;
			this["DefaultValue"] = null;
			// EditType and ItemsDefinition are set through their properties so that assigning the
			// list also rebuilds Items, here to an empty array.
			this.EditType = FieldConfigTextType.TextField;
			this["TrimValue"] = true;
			this.ItemsDefinition = string.Empty;
		}

		/// <summary>
		/// Load from config item
		/// </summary>
		public override void LoadFromConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.LoadFromConfigItem(aConfigItem);

			this["Mask"] = aConfigItem.GetProperty("Mask");
			this["DefaultValue"] = aConfigItem.GetProperty("DefaultValue");
			// TrimValue falls back to true when absent.
			this["TrimValue"] = aConfigItem.GetProperty<bool>("TrimValue", true);
			// EditType is parsed by member name, ignoring case; a missing or unknown name throws
			// and falls back to TextField.
			try { this.EditType = (FieldConfigTextType)Enum.Parse(typeof(FieldConfigTextType), aConfigItem.GetProperty("EditType"), true); }
			catch { this.EditType = FieldConfigTextType.TextField; }

			// Items
			this.ItemsDefinition = aConfigItem.Extensions.GetElementValue("ItemsDefinition", string.Empty);
			// The read-only state is set directly from the loaded edit type so the property grid
			// matches the loaded configuration.
			SetPropertyReadOnly("ItemsDefinition", this.EditType == FieldConfigTextType.TextField);
		}

		/// <summary>
		/// Save to config item
		/// </summary>
		public override void SaveToConfigItem(CustomFieldConfigItem aConfigItem)
		{
			base.SaveToConfigItem(aConfigItem);
			aConfigItem.NextProperties["Mask"] = Convert.ToString(this["Mask"]);
			aConfigItem.NextProperties["DefaultValue"] = Convert.ToString(this["DefaultValue"]);
			aConfigItem.NextProperties["TrimValue"] = XmlConvert.ToString((bool)this["TrimValue"]);
			// Saved as the enum member name, which LoadFromConfigItem parses back.
			aConfigItem.NextProperties["EditType"] = Convert.ToString(this.EditType);
			// The list is written to the extensions element only when it is non-empty; on load an
			// absent element yields an empty string, so an empty list round-trips.
			if (!string.IsNullOrEmpty(ItemsDefinition))
			{
				aConfigItem.Extensions.SetElementValue("ItemsDefinition", ItemsDefinition);
			}
		}
		
		/// <summary>
		/// Items
		/// </summary>
		public string ItemsDefinition
		{
			get { return Convert.ToString(this["ItemsDefinition"]); }
			set
			{
				// Stores the raw text and immediately rebuilds Items from it, so Items always
				// matches the last assigned definition.
				this["ItemsDefinition"] = value;
				LoadItemsDefinition(value);
			}
		}

		/// <summary>
		/// Edit type
		/// </summary>
		public FieldConfigTextType EditType
		{
			get { return (FieldConfigTextType)this["EditType"]; }
			set { this["EditType"] = value; }
		}

		/// <summary>
		/// Items
		/// </summary>
		public ValueOptionItem[] Items
		{
			get { return _Items; }
		}
		private ValueOptionItem[] _Items;

		/// <summary>
		/// Parses one item per line in the form value|text|flags. The first part is the value, and
		/// also the text when there is no second part; a third part containing "select" in any case
		/// marks the item preselected. Example: "A|Alpha|Selected" gives value "A", text "Alpha",
		/// selected, and "B" gives value and text "B". Blank or whitespace-only lines are skipped.
		/// Only the whole line is trimmed, so spaces around a separator stay in the parts.
		/// </summary>
		private void LoadItemsDefinition(string aItemsDef)
		{
			List<ValueOptionItem> _Items = new List<ValueOptionItem>();
			using (StringReader _Reader = new StringReader(aItemsDef))
			{
				string _Line;
				do
				{
					_Line = _Reader.ReadLine();
					if (_Line != null)
					{
						string[] _Arr = _Line.Trim().Split('|');
						string _Item_Text = _Arr[0];
						string _Item_Value = _Arr[0];
						bool _Item_Selected = false;

						if (_Arr.Length > 1)
						{
							_Item_Text = _Arr[1];
						}
						if (_Arr.Length > 2 &&
							_Arr[2].ToLowerInvariant().Contains("select"))
						{
							_Item_Selected = true;
						}
						if (_Line.Trim() != string.Empty)
						{
							_Items.Add(new ValueOptionItem()
							{
								Selected = _Item_Selected,
								Text = _Item_Text,
								Value = _Item_Value
							});
						}
					}
				} while (_Line != null);
			}
			// Replaces the array as a whole, so items from an earlier definition never remain.
			this._Items = _Items.ToArray();
		}

		/// <summary>
		/// Configure grid view column
		/// </summary>
		public override void ConfigureGridViewColumn(GridColumn aGridColumn)
		{
			base.ConfigureGridViewColumn(aGridColumn);
			// A stored width of 0 means unset and falls back to 150.
			aGridColumn.Width = GridViewWidth == 0 ? 150 : GridViewWidth;
		}

		/// <summary>
		/// Use cal grid view cell text
		/// </summary>
		public override bool UseCalcGridViewCellText
		{
			// Only list-based edit types turn stored values into item texts; plain text is shown
			// as stored.
			get { return EditType != FieldConfigTextType.TextField; }
		}

		/// <summary>
		/// Calc grid view cell text
		/// </summary>
		public override string CalcGridViewCellText(GridColumn aGridColumn, object aValue)
		{
			switch (EditType)
			{
				// Bool values store the selected item values wrapped in # marks. Each item whose
				// "#value#" occurs in the stored string, ignoring case, adds its text in item
				// order. Example: stored "#A#B#" with items A=Alpha and B=Beta shows "Alpha,
				// Beta". With no match, the raw value is shown.
				case FieldConfigTextType.Bool:
					string _Str = Convert.ToString(aValue);
					string _Result = string.Empty;
					foreach (ValueOptionItem _Option in Items)
					{
						if (_Str.IndexOf("#" + _Option.Value + "#", StringComparison.OrdinalIgnoreCase) != -1)
						{
							if (_Result.Length > 0) { _Result += ", "; }
							_Result += _Option.Text;
						}
					}
					if (string.IsNullOrEmpty(_Result))
					{
						_Result = Convert.ToString(aValue);
					}
					return _Result;
				// The stored value is compared exactly with each item value, and the text of the
				// last match is shown; an unmatched value is shown as stored.
				case FieldConfigTextType.Select:
				case FieldConfigTextType.SelectProposeNew:
					string _Str2 = Convert.ToString(aValue);
					string _Result2 = string.Empty;
					foreach (ValueOptionItem _Option in Items)
					{
						if (object.Equals(_Str2, _Option.Value))
						{
							_Result2 = _Option.Text;
						}
					}
					if (string.IsNullOrEmpty(_Result2))
					{
						_Result2 = Convert.ToString(aValue);
					}
					return _Result2;
				default:
					return base.CalcGridViewCellText(aGridColumn, aValue);
			}
		}

		/// <summary>
		/// Field edit create
		/// </summary>
		protected override FieldEditBase FieldEditCreate()
		{
			// The editor chosen here follows EditType. FieldEditConfigure later recognises the
			// editor by its type, so the two methods have to agree.
			switch (EditType)
			{
				case FieldConfigTextType.Bool: return new FieldEditBasicBoolSet();
				case FieldConfigTextType.Select:
				case FieldConfigTextType.SelectProposeNew:
				 // Only SelectProposeNew lets the user type text that is not in the list.
				 return new FieldEditBasicComboSelect()
				 {
					 EnableTextEditor = (EditType == FieldConfigTextType.SelectProposeNew)
				 };
				default: 
					FieldEditBasicText _Result = new FieldEditBasicText();
					// -1, the constructor default, leaves the editor's own length limit untouched.
					if (MaxLength > -1)
					{
						_Result.MaxLength = MaxLength;
					}
					return _Result;
			}
		}

		/// <summary>
		/// Field edit configure
		/// </summary>
		protected override void FieldEditConfigure(FieldEditBase aFieldEdit)
		{
			base.FieldEditConfigure(aFieldEdit);
			// Each branch returns once it matches an editor type built by FieldEditCreate; an
			// editor of any other type gets only the base configuration.
			FieldEditBasicText _FieldEditBasicText = aFieldEdit as FieldEditBasicText;
			if (_FieldEditBasicText != null)
			{
				_FieldEditBasicText.Mask = (string)this["Mask"];
				_FieldEditBasicText.DefaultValue = this["DefaultValue"];
				_FieldEditBasicText.TrimValue= (bool)this["TrimValue"];
				return;
			}
			FieldEditBasicBoolSet _FieldEditBasicBoolSet = aFieldEdit as FieldEditBasicBoolSet;
			if (_FieldEditBasicBoolSet != null)
			{
				// The bool-set editor receives copies of the items with values converted to
				// strings, so it does not hold the Items objects themselves.
				_FieldEditBasicBoolSet.SetItems(Items.Select(i => new ValueOptionItem()
					{
						Text = i.Text,
						Value = Convert.ToString(i.Value),
						Selected = i.Selected
					}).ToArray(), true);
				_FieldEditBasicBoolSet.DefaultValue = this["DefaultValue"];
				return;
			}
			FieldEditBasicComboSelect _FieldEditBasicComboSelect = aFieldEdit as FieldEditBasicComboSelect;
			if (_FieldEditBasicComboSelect != null)
			{
				_FieldEditBasicComboSelect.SetItems(Items, true, true);
				_FieldEditBasicComboSelect.DefaultValue = this["DefaultValue"];
				return;
			}
		}
	}
}
