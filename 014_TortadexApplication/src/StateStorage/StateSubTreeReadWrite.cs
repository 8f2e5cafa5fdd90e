using Tortadex.Application.Profiles;
using System;

namespace Tortadex.Application.StateStorage
{
	/// <summary>
	/// Wrap source storage with defined xml path prefix. Prefix is added to all values paths.
	/// </summary>
	public class StateSubTreeReadWrite : IStateReadWrite
	{
		#region Construction and destruction
		/// <summary>
		/// Standard contructor
		/// </summary>
		/// <param name="aStorage">Source storage for read/write.</param>
		/// <param name="aPathPrefix">Added path prefix</param>
		public StateSubTreeReadWrite(IStateReadWrite aStorage, string aPathPrefix)
		{
			this._Storage = aStorage;
			// The prefix is joined to every path with plain concatenation, so it must end with "/"
			// and paths must not begin with one to avoid doubled slashes.
			this._PathPrefix = aPathPrefix;
		}

		/// <summary>
		/// Standard contructor with default source storage (user profile storage)
		/// </summary>
		/// <param name="aPathPrefix">Added path prefix</param>
		public StateSubTreeReadWrite(string aPathPrefix)
			: this((IStateReadWrite)UserProfile.ActiveProfile.State, aPathPrefix)
		{
		}

		/// <summary>
		/// Constructor with default source storage (user profile storage) and standard path prefix
		/// </summary>
		/// <param name="aComponent">Component for read/write. Standard path prefix => /forms/FullClassName/</param>
		/// <param name="aPathPrefixAdd">Add main to standard path => /forms/FullClassName/aPathPrefixAdd/</param>
		public StateSubTreeReadWrite(System.ComponentModel.Component aComponent, string aPathPrefixAdd = null)
			: this((IStateReadWrite)UserProfile.ActiveProfile.State, GetStandardNamespacePrefix(aComponent, aPathPrefixAdd))
		{
		}

		/// <summary>
		/// Constructor with default source storage (user profile storage) and standard path prefix
		/// </summary>
		/// <param name="aObject">Object for read/write. Standard path prefix => /forms/ + aObject.GetType().FullName + "/"</param>
		/// <param name="aPathPrefixAdd">Add main to standard path => /forms/ + aObject.GetType().FullName + "/" + aPathPrefixAdd + "/"</param>
		public StateSubTreeReadWrite(object aObject, string aPathPrefixAdd = null)
			: this((IStateReadWrite)UserProfile.ActiveProfile.State, GetStandardNamespacePrefix(aObject, aPathPrefixAdd))
		{
		}
		#endregion

		#region Static methods
		/// <summary>
		/// Get standard path => /forms/ + aObject.GetType().FullName + "/" + aPathPrefixAdd + "/"
		/// </summary>
		/// <param name="aComponent"></param>
		/// <param name="aPathPrefixAdd"></param>
		/// <returns></returns>
		public static string GetStandardNamespacePrefix(object aComponent, string aPathPrefixAdd = null)
		{
			if (!string.IsNullOrEmpty(aPathPrefixAdd))
			{
				// Only a non-empty addition gets a trailing slash, so the result always ends with
				// "/". For example, Ns.Form with "grid" gives "/forms/Ns.Form/grid/".
				aPathPrefixAdd += "/";
			}

			// The prefix comes from the runtime type, so subclasses store under their own names
			// and two instances of one type share the same values.
			return "/forms/" + aComponent.GetType().FullName + "/" + aPathPrefixAdd;
		}
		#endregion

		#region IStateReadWrite Members

		public void Flush()
		{
			// Flushes the whole underlying storage, not just this subtree.
			this._Storage.Flush();
		}

		public string ReadString(string aPath, string aName, string aDefault)
		{
			return _Storage.ReadString(_PathPrefix + aPath, aName, aDefault);
		}

		public string ReadStringCrypted(string aPath, string aName, string aDefault)
		{
			return _Storage.ReadStringCrypted(_PathPrefix + aPath, aName, aDefault);
		}

		public int ReadInt(string aPath, string aName, int aDefault = 0)
		{
			return _Storage.ReadInt(_PathPrefix + aPath, aName, aDefault);
		}

		public bool ReadBool(string aPath, string aName, bool aDefault)
		{
			return _Storage.ReadBool(_PathPrefix + aPath, aName, aDefault);
		}

		public object ReadDbString(string aPath, string aName, object aDefault)
		{
			return _Storage.ReadDbString(_PathPrefix + aPath, aName, aDefault);
		}

		public object ReadDbInt(string aPath, string aName, object aDefault)
		{
			return _Storage.ReadDbInt(_PathPrefix + aPath, aName, aDefault);
		}

		public object ReadDbBool(string aPath, string aName, object aDefault)
		{
			return _Storage.ReadDbBool(_PathPrefix + aPath, aName, aDefault);
		}

		public void Write(string aPath, string aName, string aDataObject)
		{
			_Storage.Write(_PathPrefix + aPath, aName, aDataObject);
		}

		public void WriteCrypted(string aPath, string aName, string aDataObject)
		{
			_Storage.WriteCrypted(_PathPrefix + aPath, aName, aDataObject);
		}

		public void Write(string aPath, string aName, int aDataObject)
		{
			this._Storage.Write(this._PathPrefix + aPath, aName, aDataObject);
		}

		public void Write(string aPath, string aName, bool aDataObject)
		{
			_Storage.Write(_PathPrefix + aPath, aName, aDataObject);
		}

		public void WriteDbInt(string aPath, string aName, object aDataObject)
		{
			_Storage.WriteDbInt(_PathPrefix + aPath, aName, aDataObject);
		}

		public void WriteDbBool(string aPath, string aName, object aDataObject)
		{
			_Storage.WriteDbBool(_PathPrefix + aPath, aName, aDataObject);
		}

		public void WriteDbString(string aPath, string aName, object aDataObject)
		{
			_Storage.WriteDbString(_PathPrefix + aPath, aName, aDataObject);
		}

		public void DeleteValuesSubTree(string aPath)
		{
			_Storage.DeleteValuesSubTree(_PathPrefix + aPath);
		}
		#endregion
		#region private field
		private readonly IStateReadWrite _Storage;
		private readonly string _PathPrefix;
		#endregion
	}
}
