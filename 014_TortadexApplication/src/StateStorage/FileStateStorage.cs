/*
 * Keeps state values as XML attributes on nested elements addressed by slash-separated paths, held
 * in memory as an XDocument that is loaded by OpenStorage and written back only by Flush. Every
 * read and write goes through ForceElement, which creates missing elements, so reading a path also
 * adds empty elements that a later Flush saves. Numbers are written in invariant form and booleans
 * as "true"/"false" so they read back through the matching Read methods. The Db variants store a
 * fixed marker for null or DBNull and turn it back into DBNull.Value when read.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Zenrilin.Utils;

namespace Tortadex.Application.StateStorage
{
	/// <summary>
	/// File based configuration storage
	/// </summary>
	public class FileStateStorage : IStateStorage, IStateReadWrite
	{
		#region Construction and destruction

		/// <summary>
		/// Create file storage with default root element name
		/// </summary>
		public FileStateStorage()
		{
		}

		/// <summary>
		/// Create file storage with root element name (streams storage xml file)
		/// </summary>
		/// <param name="aRootElementName">name of root element in file storage (for new file)</param>
		public FileStateStorage(string aRootElementName)
			: this()
		{
			// Used only when a new document is built, in OpenStorage for a missing file and in
			// CreateEmpty.
			_RootElementName = aRootElementName;
		}

		#endregion


		#region Properties

		/// <summary>
		/// Data source for storage.
		/// </summary>
		public string DataSource
		{
			get { return _DataSource; }
		}
		#endregion


		#region Overrided IStateStorage Members

		/// <summary>
		/// Open storage from file
		/// </summary>
		/// <param name="aDataSource">Path of the storage file (new empty document when the file doesn't exist)</param>
		public void OpenStorage(string aDataSource)
		{
			// Cleared first so that an empty data source leaves the storage unopened and
			// ForceElement throws.
			_XmlData = null;
			_DataSource = aDataSource;
			if (_DataSource != string.Empty)
			{
				if (File.Exists(_DataSource))
				{
					// A malformed file makes XDocument.Load throw XmlException, which
					// UserProfile.OpenProfile wraps.
					_XmlData = XDocument.Load(_DataSource);
				}
				else
				{
					// With the default name this is an empty "state_storage" root, kept in memory
					// until Flush writes it.
					_XmlData = XDocument.Parse(String.Format("<{0} />", _RootElementName));
				}
			}
		}

		/// <summary>
		/// Writes to disk at once and creates the folder, but it leaves _DataSource as it was, so
		/// Flush still targets the file given to OpenStorage.
		/// </summary>
		public void CreateEmpty(string aDataSource)
		{
			_XmlData = XDocument.Parse(String.Format("<{0} />", this._RootElementName));
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(aDataSource));
			_XmlData.Save(aDataSource);
		}

		/// <summary>
		/// Save changes to file
		/// </summary>
		public void Flush()
		{
			if (_DataSource != string.Empty)
			{
				// Recreates the folder in case it was removed while the storage was open.
				Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_DataSource));
				_XmlData.Save(_DataSource);
			}
		}

		/// <summary>
		/// Close storage.
		/// </summary>
		public void Close()
		{
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Force path for storage
		/// </summary>
		/// <param name="aPath"></param>
		/// <returns></returns>
		internal XElement ForceElement(string aPath)
		{
			if (this._XmlData == null) throw new TortadexException("Storage is not opened!");

			XElement parent = _XmlData.Root;

			// split path
			if (string.IsNullOrEmpty(aPath)) throw new TortadexException("Path for config tree is empty!");

			// Example: "/forms/X/" trims to "/forms/X" and splits into "", "forms", "X"; "/"
			// splits into a single "" and returns the root.
			var path = aPath.TrimEnd(new char[] { '/' }).Split(new char[] { '/' });

			// create structure
			int index = 0;
			foreach (var itemName in path)
			{
				// The first segment is always skipped, because it is the empty string before the
				// leading slash; a path without a leading slash therefore loses its first name.
				if (index > 0)
				{
					// search element
					var element = parent.Element(itemName);

					if(element == null)
					{
						element = new XElement(itemName);
						parent.Add(element);
					}

					parent = element;
				}
				index++;
			}
			return parent;
		}

		#endregion
		#region IStateReadWrite Members

		public void Write(string aPath, string aName, string aValue)
		{
			XElement element = this.ForceElement(aPath);
			// try read atribute
			var attr = element.Attribute(aName);
			// Replaces the value of an existing attribute, so writing a name twice keeps a single
			// attribute.
			if (attr != null)
			{
				attr.Value = aValue;
			}
			else
			{
				element.Add(new XAttribute(aName, aValue));
			}
		}

		public void WriteCrypted(string aPath, string aName, string aDataObject)
		{
			this.Write(aPath, aName, EncryptionUtils.Encode(aDataObject));
		}

		public void Write(string aPath, string aName, int aDataObject)
		{
			this.Write(aPath, aName, Convert.ToString(aDataObject, System.Globalization.CultureInfo.InvariantCulture));
		}

		public void Write(string aPath, string aName, bool aDataObject)
		{
			this.Write(aPath, aName, aDataObject ? "true" : "false");
		}

		private const string cNullValueStr = "[...null...]";
		public void WriteDbInt(string aPath, string aName, object aDataObject)
		{
			// null value
			string value = cNullValueStr;

			// A non-null value must be a boxed Int32; the unboxing cast throws for other types
			// such as long.
			if (aDataObject != null && !(aDataObject is DBNull))
			{
				// not null
				value = Convert.ToString((Int32)aDataObject, System.Globalization.CultureInfo.InvariantCulture);
			}

			this.Write(aPath, aName, value);
		}

		public void WriteDbString(string aPath, string aName, object aDataObject)
		{
			// null value
			string value = cNullValueStr;

			if (aDataObject != null && !(aDataObject is DBNull))
			{
				// not null
				value = ((System.String)aDataObject);
			}

			this.Write(aPath, aName, value);
		}

		public void WriteDbBool(string aPath, string aName, object aDataObject)
		{
			// null value
			string value = cNullValueStr;

			// Convert.ToBoolean accepts bools, numbers and "True"/"False" strings and always
			// stores lowercase.
			if (aDataObject != null && !(aDataObject is DBNull))
			{
				// not null
				value = (Convert.ToBoolean(aDataObject) ? "true" : "false");
			}

			this.Write(aPath, aName, value);
		}

		public bool ReadBool(string aPath, string aName, bool aDefault)
		{
			XElement element = this.ForceElement(aPath);

			// try read atribute
			var attr = element.Attribute(aName);
			if (attr != null)
			{
				// Case-sensitive after trimming, so an attribute value of "True" reads as false.
				return attr.Value.NotNull().Trim() == "true";
			}
			else
			{
				return aDefault;
			}
		}

		public string ReadString(string aPath, string aName, string aDefault)
		{
			XElement element = this.ForceElement(aPath);

			// try read atribute
			var attr = element.Attribute(aName);
			if (attr != null)
			{
				return attr.Value;
			}
			else
			{
				return aDefault;
			}
		}

		public string ReadStringCrypted(string aPath, string aName, string aDefault)
		{
			XElement element = this.ForceElement(aPath);

			// try read atribute
			var attr = element.Attribute(aName);
			if (attr != null)
			{
				var value = attr.Value;
				// An empty stored value returns empty without calling EncryptionUtils.Decode.
				if (string.IsNullOrEmpty(value)) return string.Empty;

				return EncryptionUtils.Decode(value);
			}
			else
			{
				return aDefault;
			}
		}

		public object ReadDbString(string aPath, string aName, object aDefault)
		{
			XElement element = this.ForceElement(aPath);

			// try read atribute
			var attr = element.Attribute(aName);
			if (attr != null)
			{
				if (attr.Value == cNullValueStr)
				{
					return System.DBNull.Value;
				}
				else
				{
					return attr.Value;
				}
			}
			else
			{
				return aDefault;
			}
		}

		public int ReadInt(string aPath, string aName, int aDefault)
		{
			string value = ReadString(aPath, aName, string.Empty);
			if (value != string.Empty)
			{
				// int.Parse uses the current culture and throws FormatException on a non-numeric
				// attribute.
				return int.Parse(value);
			}
			return aDefault;
		}

		public object ReadDbInt(string aPath, string aName, object aDefault)
		{
			object value = ReadDbString(aPath, aName, aDefault);
			// A missing attribute with a null or DBNull default gives DBNull.Value; with a default
			// of 5, the object 5 becomes "5" and is parsed back to 5.
			if ((value == null) || (value is System.DBNull))
			{
				return System.DBNull.Value;
			}
			else if (value.ToString().Trim() != string.Empty)
			{
				return int.Parse(value.ToString().Trim());
			}
			return aDefault;
		}

		public object ReadDbBool(string aPath, string aName, object aDefault)
		{
			object value = ReadDbString(aPath, aName, aDefault);
			if ((value == null) || (value is System.DBNull))
			{
				return System.DBNull.Value;
			}
			else if (value.ToString().Trim() != string.Empty)
			{
				// Unlike ReadBool, this compares without regard to case, so a default of true,
				// which becomes "True", yields true.
				return value.ToString().Trim().ToLowerInvariant() == "true";
			}
			return aDefault;
		}

		public void DeleteValuesSubTree(string aPath)
		{
			var element = this.ForceElement(aPath);
			// Removes the element's attributes and child elements; the element itself stays, and
			// it is created if it was missing.
			element.RemoveAll();
		}

		#endregion
		#region private field
		/// <summary>
		/// Null until OpenStorage with a non-empty source or CreateEmpty.
		/// </summary>
		private XDocument _XmlData;

		/// <summary>
		/// Name of config root element
		/// </summary>
		private readonly string _RootElementName = "state_storage";

		private string _DataSource = string.Empty;
		#endregion
	}
}
