namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Xml.Linq;

	/// <summary>
	/// The settings of the Find and Replace dialogs: typed values by key (kept as invariant strings,
	/// converted by the type's TypeConverter) and string lists (the pattern histories), saved to
	/// and loaded from a small XML file.
	/// </summary>
	public class SearchOptionsProperties
	{
		const string RootElement = "SearchAndReplaceOptions";
		const string ValueElement = "Property";
		const string ListElement = "List";
		const string ItemElement = "Item";
		const string NameAttribute = "name";

		readonly Dictionary<string, string> _Values = new Dictionary<string, string>();
		readonly Dictionary<string, string[]> _Lists = new Dictionary<string, string[]>();

		/// <summary>
		/// The value stored under the key, or <paramref name="aDefaultValue"/> when there is none or
		/// when the stored text does not convert to <typeparamref name="T"/>.
		/// </summary>
		public T Get<T>(string aKey, T aDefaultValue)
		{
			string value;
			if (!_Values.TryGetValue(aKey, out value))
				return aDefaultValue;

			try
			{
				return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(value);
			}
			catch (Exception)
			{
				// A value written by hand or by another version of the file falls back to the default.
				return aDefaultValue;
			}
		}

		public void Set<T>(string aKey, T aValue)
		{
			_Values[aKey] = TypeDescriptor.GetConverter(typeof(T)).ConvertToInvariantString(aValue);
		}

		/// <summary>
		/// The list stored under the key; empty when there is none.
		/// </summary>
		public string[] GetList(string aKey)
		{
			string[] list;
			return _Lists.TryGetValue(aKey, out list) ? (string[])list.Clone() : new string[0];
		}

		public void SetList(string aKey, IEnumerable<string> aList)
		{
			_Lists[aKey] = aList.ToArray();
		}

		/// <summary>
		/// Replaces every value and list with those of the file.
		/// </summary>
		public void Load(string aFileName)
		{
			XElement root = XDocument.Load(aFileName).Root;

			_Values.Clear();
			_Lists.Clear();
			foreach (XElement element in root.Elements(ValueElement))
				_Values[(string)element.Attribute(NameAttribute)] = element.Value;
			foreach (XElement element in root.Elements(ListElement))
				_Lists[(string)element.Attribute(NameAttribute)] = element.Elements(ItemElement).Select(it => it.Value).ToArray();
		}

		public void Save(string aFileName)
		{
			XElement root = new XElement(RootElement,
				_Values.Select(it => new XElement(ValueElement, new XAttribute(NameAttribute, it.Key), it.Value)),
				_Lists.Select(it => new XElement(ListElement, new XAttribute(NameAttribute, it.Key),
					it.Value.Select(item => new XElement(ItemElement, item)))));
			new XDocument(root).Save(aFileName);
		}
	}
}
