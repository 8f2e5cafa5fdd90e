/*
 * Keeps a string-keyed dictionary of objects whose keys ignore case under the invariant culture,
 * wrapping a private Dictionary. Its own indexer, Remove and Contains are lenient, while the two
 * Add overloads reject duplicates with different exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Zenrilin {
	[Serializable]
	public class ObjectsContainer : IDictionary<String, Object> {
		/// <summary>
		/// Key comparison ignores case, so "Id" and "ID" address the same entry.
		/// </summary>
		private readonly Dictionary<String, Object> _Objects = new Dictionary<String, Object>(StringComparer.InvariantCultureIgnoreCase);

		public ObjectsContainer() { }
		/// <summary>
		/// Keys are converted to strings and assigned through the indexer, so keys that differ only
		/// in case overwrite each other instead of throwing, and the last one wins.
		/// </summary>
		public ObjectsContainer(IDictionary paramsDictionary) : this() { if (paramsDictionary != null) { foreach (DictionaryEntry pair in paramsDictionary) { this[Convert.ToString(pair.Key)] = pair.Value; } } }
		public Boolean TryGetValue(String key, out Object value) { return this._Objects.TryGetValue(key, out value); }

		/// <summary>
		/// Reading an absent name returns null, so a stored null and a missing key look the same;
		/// writing adds a new entry or replaces an existing one.
		/// </summary>
		public Object this[String name] { get { Object va; this._Objects.TryGetValue(name, out va); return va; } set { if (this._Objects.ContainsKey(name)) { this._Objects[name] = value; } else { this._Objects.Add(name, value); } } }
		public void Remove(String name) { this._Objects.Remove(name); }
		public Boolean Contains(String name) { return this._Objects.ContainsKey(name); }

		#region IDictionary<string,object> Members

		public Boolean ContainsKey(String key) { return this._Objects.ContainsKey(key); }
		/// <summary>
		/// A duplicate name throws ZenrilinException here, whereas Add(KeyValuePair) throws the
		/// dictionary's ArgumentException.
		/// </summary>
		public void Add(String name, Object value) { if (this.Contains(name)) { throw new ZenrilinException(string.Format("Can't add name '{0}' - there is already another one!", name)); } this._Objects.Add(name, value); }
		Boolean IDictionary<String, Object>.Remove(String key) { return this._Objects.Remove(key); }
		#endregion

		#region ICollection<KeyValuePair<string,object>> Members

		public void Add(KeyValuePair<String, Object> item) { this._Objects.Add(item.Key, item.Value); }
		public void Clear() { this._Objects.Clear(); }
		Boolean ICollection<KeyValuePair<String, Object>>.Contains(KeyValuePair<String, Object> item) { return ((ICollection<KeyValuePair<String, Object>>)this._Objects).Contains(item); }
		public void CopyTo(KeyValuePair<String, Object>[] array, Int32 arrayIndex) { ((ICollection<KeyValuePair<String, Object>>)this._Objects).CopyTo(array, arrayIndex); }
		Boolean ICollection<KeyValuePair<String, Object>>.Remove(KeyValuePair<String, Object> item) { return ((ICollection<KeyValuePair<String, Object>>)this._Objects).Remove(item); }

		#endregion

		/// <summary>
		/// Copies the keys into a new array, unlike Keys, which is a live view of the dictionary.
		/// </summary>
		public String[] GetKeys { get { return this.Keys.ToArray(); } }
		public Int32 Count { get { return this._Objects.Count; } }
		public Boolean IsReadOnly { get { return false; } }

		#region IEnumerator<KeyValuePair<string,object>> Members

		IEnumerator<KeyValuePair<String, Object>> IEnumerable<KeyValuePair<String, Object>>.GetEnumerator() { return this._Objects.GetEnumerator(); }
		/// <summary>
		/// Items from this non-generic enumerator are boxed KeyValuePair&lt;String, Object&gt;
		/// values, so a plain foreach over the container types them as Object.
		/// </summary>
		public IEnumerator GetEnumerator() { return this._Objects.GetEnumerator(); }

		#endregion

		#region IDictionary<string,object> Members

		public ICollection<Object> Values { get { return this._Objects.Values; } }
		public ICollection<String> Keys { get { return this._Objects.Keys; } }

		#endregion
	}
}
