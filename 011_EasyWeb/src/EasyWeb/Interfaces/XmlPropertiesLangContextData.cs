/*
 * Stores one text value per language, keyed by lowercase language code, plus a default value that
 * stands for the "any" language and is the fallback for languages that are not defined. A stored
 * value that starts with "=" names another language whose value is used in its place, and a
 * leading "==" stands for one literal "=". GetTextFromValue follows these references to produce
 * the final text. The data can be loaded from and saved to XmlProperties attributes, NamedParams
 * keys, or LangTextData items, and SetDefaultValue raises DefaultChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Zenrilin;
using Zenrilin.IO;

namespace EasyWeb.Interfaces
{
	public class XmlPropertiesLangContextData
	{
		#region Private fields

		private string _DefaultValue = String.Empty;
		/// <summary>
		/// Items stay in the dictionary when a language is undefined, only IsDefined is cleared, so
		/// their text comes back if the language is defined again.
		/// </summary>
		private readonly Dictionary<string, LangContextDataItem> _Data = new Dictionary<string, LangContextDataItem>();

		#endregion Private fields

		#region Constructors

		public XmlPropertiesLangContextData(string aLangDefault)
		{
			LangDefault = aLangDefault;
		}

		#endregion Constructors

		#region Default value

		public string DefaultValue
		{
			get { return _DefaultValue; }
		}

		/// <summary>
		/// Raises DefaultChanged, whereas LoadFromXmlProperties and AssignFrom write _DefaultValue
		/// directly without raising the event.
		/// </summary>
		public void SetDefaultValue(string aDefaultValue)
		{
			_DefaultValue = aDefaultValue;
			DoDefaultChanged();
		}

		#endregion Default value

		#region Default language

		public string LangDefault { get; private set; }

		#endregion Default language

		#region Events

		public event LangContextDefaultChangedHandler DefaultChanged;

		private void DoDefaultChanged()
		{
			if (DefaultChanged != null)
				DefaultChanged(this);
		}

		#endregion Events

		#region Load - save

		public bool IsEmpty
		{
			get { return _Data.Count == 0; }
		}

		/// <summary>
		/// Clears the language items but not _DefaultValue, so a missing element or a missing
		/// "default" attribute keeps the previous default. Attribute names are lowercased and
		/// trimmed, and any name other than "default" that is not exactly two characters long is
		/// ignored.
		/// </summary>
		public void LoadFromXmlProperties(XmlProperties aXmlProperties, string aDataPath)
		{
			_Data.Clear();
			XElement element = aXmlProperties.ElementSelect(aDataPath);
			if (element != null)
				foreach (XAttribute attribute in element.Attributes())
				{
					string xml = attribute.Name.LocalName.ToLower().Trim();
					if (xml == "default")
						_DefaultValue = attribute.Value;
					else if (xml.Length == 2)
					{
						LangContextDataItem item = GetLangData(xml);
						if (item == null)
							CreateNewLangContextDataItem(xml, attribute.Value);
						else
						{
							item.Text = attribute.Value;
							item.IsDefined = true;
						}
					}
				}
		}

		public void SaveToXmlProperties(XmlProperties aXmlProperties, string aDataPath)
		{
			aXmlProperties.ElementClear(aDataPath);

			string xmlDataPath = PathUtils.UrlForceEndSlash(aDataPath);
			aXmlProperties[xmlDataPath + "@default"] = _DefaultValue;
			aXmlProperties[xmlDataPath + "translated/@default"] = GetDefaultText();

			foreach (KeyValuePair<string, LangContextDataItem> pair in _Data)
				if (pair.Value.IsDefined)
				{
					aXmlProperties[xmlDataPath + "@" + pair.Value.Language] = pair.Value.Text;
					aXmlProperties[xmlDataPath + "translated/@" + pair.Value.Language] = GetTextFromValue(pair.Value.Text, pair.Value.Language);
				}
		}

		/// <summary>
		/// Copies each item through Clone, so later edits to one instance's items do not reach the
		/// other.
		/// </summary>
		public void AssignFrom(XmlPropertiesLangContextData aSource)
		{
			_DefaultValue = aSource._DefaultValue;
			_Data.Clear();
			foreach (KeyValuePair<string, LangContextDataItem> pair in aSource._Data)
				_Data.Add(pair.Key, pair.Value.Clone());
		}

		#endregion Load - save

		#region Data item oprations

		/// <summary>
		/// Lowercases the key, so lookups match no matter the caller's casing.
		/// </summary>
		private LangContextDataItem GetLangData(string aLang)
		{
			LangContextDataItem item;
			_Data.TryGetValue(aLang.ToLower(), out item);
			return item;
		}

		private void CreateNewLangContextDataItem(string aLang, string aText)
		{
			LangContextDataItem item = new LangContextDataItem(aLang.ToLower(), true, aText);
			_Data.Add(aLang.ToLower(), item);
		}

		#endregion Data item oprations

		#region Values for languages

		public bool IsDefined(string aLang)
		{
			string lang = EwUtils.LangOrAnyCorrection(aLang);
			if (EwUtils.IsLangAny(lang))
				return false;

			LangContextDataItem item = GetLangData(lang);
			return item != null ? item.IsDefined : false;
		}

		/// <summary>
		/// Undefining a language keeps its item. A newly created item starts with the resolved
		/// default text, not the raw default.
		/// </summary>
		public void SetDefined(string aLang, bool aIsDefined)
		{
			string lang = EwUtils.LangOrAnyCorrection(aLang);
			if (EwUtils.IsLangAny(lang))
				return;

			LangContextDataItem item = GetLangData(lang);

			if (item == null)
			{
				if (aIsDefined)
				{
					CreateNewLangContextDataItem(lang, GetDefaultText());
					SetLangDefaultForFirstOrLastUse(true);
				}
			}
			else
				if (item.IsDefined != aIsDefined)
				{
					item.IsDefined = aIsDefined;
					SetLangDefaultForFirstOrLastUse(item.IsDefined);
				}
		}

		/// <summary>
		/// Returns the raw value, which may still be a "=xx" reference. A language that is missing
		/// or undefined falls back to the raw default.
		/// </summary>
		public string GetValueForLanguage(string aLang)
		{
			if (EwUtils.IsLangAny(aLang))
				return DefaultValue;

			LangContextDataItem item = GetLangData(aLang);
			return (item != null) && item.IsDefined ? item.Text : _DefaultValue;
		}

		public string GetTextForLanguage(string aLang)
		{
			string value = GetValueForLanguage(aLang);
			return GetTextFromValue(value, aLang);
		}

		public string GetDefaultText()
		{
			return GetTextFromValue(_DefaultValue, String.Empty);
		}

		/// <summary>
		/// Follows references until a plain value is found. Example: default "=en" and en "Hello"
		/// give "Hello", and "==x" gives "=x". Visited languages are kept in list, so with en "=de"
		/// and de "=en", resolving from en adds de, finds "=en" already visited and returns empty.
		/// A reference that is not two characters, or a null value, also gives empty. A reference
		/// to an undefined language resolves through the default value.
		/// </summary>
		private string GetTextFromValue(string aValue, string aLangFrom)
		{
			string result = String.Empty;
			List<string> list = new List<string>();
			list.Add(aLangFrom);
			bool check = false;
			string value = aValue;
			string lang = aLangFrom;
			do
			{
				if (value == null)
					check = true;
				else
					if (!(value.StartsWith("=")) || (value.StartsWith("==")))
					{
						if (value.StartsWith("=="))
							value = value.Substring(1);
						result = value;
						check = true;
					}
					else
					{
						lang = value.Substring(1);
						if (lang.Length != 2)
							check = true;
						else
							if (list.Contains(lang))
								check = true;
							else
							{
								list.Add(lang);
								value = GetValueForLanguage(lang);
							}
					}
			}
			while (!check);
			return result;
		}

		public string this[string aLang]
		{
			get { return GetTextForLanguage(aLang); }
		}

		/// <summary>
		/// Acts only when a language is being removed and no defined languages remain. It clears a
		/// default such as "=en", because that default would then resolve back through itself to
		/// empty.
		/// </summary>
		private void SetLangDefaultForFirstOrLastUse(bool aAdd)
		{
			if ((GetDefinedLanguages().Length == 0) && (!aAdd))
				if (DefaultValue != null && DefaultValue.StartsWith("="))
					SetDefaultValue(String.Empty);
		}

		public string[] GetDefinedLanguages()
		{
			List<string> result = new List<string>();
			foreach (KeyValuePair<string, LangContextDataItem> item in _Data)
				if (item.Value.IsDefined)
					result.Add(item.Key);
			return result.ToArray();
		}

		#endregion Values for languages

		#region NamedParams Save/Load

		/// <summary>
		/// An empty or "any" language sets the default and raises DefaultChanged. Any other
		/// language is stored as given, with no LangCorrection and no event.
		/// </summary>
		public void SetValueForLanguage(string aLang, string aValue)
		{
			if (EwUtils.IsLangAny(aLang) || String.IsNullOrEmpty(aLang))
			{
				SetDefaultValue(aValue);
				return;
			}

			LangContextDataItem item = GetLangData(aLang);
			if (item == null)
				CreateNewLangContextDataItem(aLang, aValue);
			else
			{
				item.Text = aValue;
				item.IsDefined = true;
			}
		}

		/// <summary>
		/// Saves resolved texts, not raw references, so the "=xx" links are lost in this format.
		/// </summary>
		public void SaveTexts(NamedParams aParams, string aPrefix)
		{
			aParams[aPrefix + "_default"] = GetTextForLanguage("*");
			foreach (string lang in GetDefinedLanguages())
				if (IsDefined(lang))
					aParams[aPrefix + "_" + lang] = GetTextForLanguage(lang);
		}

		/// <summary>
		/// The prefix is matched case-insensitively. Languages that are already stored but absent
		/// from aParams are left unchanged.
		/// </summary>
		public void LoadTexts(NamedParams aParams, string aPrefix)
		{
			string param = aPrefix + "_default";
			if (aParams.Contains(param))
				SetDefaultValue(Convert.ToString(aParams[param]));

			string prefix = aPrefix.ToLowerInvariant() + "_";
			foreach (KeyValuePair<string, object> pair in aParams)
			{
				string key = pair.Key.ToLowerInvariant();
				if (key.StartsWith(prefix) && key != prefix + "default")
				{
					string value = (string)pair.Value;
					string lang = key.Substring(prefix.Length);
					// The default text, read above, is no language; a key that LangCorrection turns
					// into an empty string is skipped. A null
					// value marks the language undefined rather than storing null.
					lang = EwUtils.LangCorrection(lang);
					if (!String.IsNullOrEmpty(lang))
						if (value != null)
							SetValueForLanguage(lang, value);
						else
							SetDefined(lang, false);
				}
			}
		}

		#endregion NamedParams Save/Load

		#region LangTextData Save/Load
		
		/// <summary>
		/// The empty-string key holds the default. The item is cleared first, so it ends up
		/// matching this data exactly.
		/// </summary>
		public void SaveTexts(LangTextDataItem langDataItem)
		{
			langDataItem.Clear();
			langDataItem[String.Empty] = GetTextForLanguage("*");
			foreach (string lang in GetDefinedLanguages())
				if (IsDefined(lang))
					langDataItem[lang] = GetTextForLanguage(lang);
		}

		/// <summary>
		/// Existing languages that are not in langDataItem are kept, and every variation becomes
		/// defined.
		/// </summary>
		public void LoadTexts(LangTextDataItem langDataItem)
		{
			SetDefaultValue(langDataItem[String.Empty]);

			foreach (LangTextDataItemVariation variation in langDataItem)
				SetValueForLanguage(variation.Lang, variation.Value);
		}

		#endregion LangTextData Save/Load

		#region XmlPropertiesLangContextData prosates LangTextData

		/// <summary>
		/// Saving creates the item if needed, whereas LoadTexts below leaves all data unchanged
		/// when the named item does not exist.
		/// </summary>
		public void SaveTexts(LangTextData langData, string itemName)
		{
			LangTextDataItem langDataItem = langData.ForceItem(itemName);
			if (langDataItem != null)
				SaveTexts(langDataItem);
		}

		public void LoadTexts(LangTextData langData, string itemName)
		{
			LangTextDataItem langDataItem = langData.GetItem(itemName);
			if (langDataItem != null)
				LoadTexts(langDataItem);
		}

		#endregion XmlPropertiesLangContextData prosates LangTextData

		#region SubClasses
		
		public class LangContextDataItem
		{
			public LangContextDataItem(string aLang, bool aIsDefined, string aText)
			{
				Language = aLang;
				IsDefined = aIsDefined;
				Text = aText;
			}

			public string Language { get; set; }

			public bool IsDefined { get; set; }

			public string Text { get; set; }

			/// <summary>
			/// A shallow copy is enough here because every field is a string or a bool.
			/// </summary>
			internal LangContextDataItem Clone()
			{
				return (LangContextDataItem)this.MemberwiseClone();
			}
		}

		#endregion SubClasses
	}
}
