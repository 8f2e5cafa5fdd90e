using System;
using System.Collections.Generic;
using System.Data;

namespace Zenrilin {
	/// <summary>
	/// Name to value dictionary (names are matched ignoring case). Its indexer returns null for a missing
	/// name and its setter adds or replaces.
	/// </summary>
	[Serializable()]
	public class NamedParams : Dictionary<String, Object>, INamedValueArrayProvider {

		/// <summary>
		/// Names are matched ignoring case: the detail editors look keys up lower-cased, the lists hand
		/// them over in their column names.
		/// </summary>
		public NamedParams() : base(StringComparer.OrdinalIgnoreCase) { }

		/// <summary>
		/// Copies the pairs; a later pair with the same name replaces an earlier one.
		/// </summary>
		public NamedParams(IEnumerable<KeyValuePair<String, Object>> aSource) : this() {
			this.AddFrom(aSource);
		}

		/// <summary>
		/// Takes every column of the row by its column name.
		/// </summary>
		public NamedParams(DataRow aDataRow) : this() {
			if (aDataRow != null) {
				foreach (DataColumn col in aDataRow.Table.Columns) { this[col.ColumnName] = aDataRow[col]; }
			}
		}

		/// <summary>
		/// Pairs given inline: name, value, name, value, ...
		/// </summary>
		public NamedParams(params Object[] aNamesAndValues) : this() {
			if (aNamesAndValues == null) { return; }
			if (aNamesAndValues.Length % 2 != 0) { throw new ArgumentException("NamedParams: names and values have to be given in pairs !", "aNamesAndValues"); }
			for (int i = 0; i < aNamesAndValues.Length; i += 2) {
				this[Convert.ToString(aNamesAndValues[i])] = aNamesAndValues[i + 1];
			}
		}

		protected NamedParams(System.Runtime.Serialization.SerializationInfo aInfo, System.Runtime.Serialization.StreamingContext aContext) : base(aInfo, aContext) { }

		public new Object this[String aName] {
			get { Object rt; return this.TryGetValue(aName, out rt) ? rt : null; }
			set { base[aName] = value; }
		}

		public Boolean Contains(String aName) { return this.ContainsKey(aName); }

		public IEnumerable<String> Names { get { return this.Keys; } }

		public Boolean GetNamedValue(String aName, out Object aValue) { return this.TryGetValue(aName, out aValue); }

		public Object GetNamedValue(String aName) {
			Object rt;
			if (!this.TryGetValue(aName, out rt)) { throw new ArgumentException(String.Format("Can't find value named '{0}' !", aName)); }
			return rt;
		}

		/// <summary>
		/// Adds the source pairs, replacing values of names already present.
		/// </summary>
		public void AddFrom(IEnumerable<KeyValuePair<String, Object>> aSource) {
			if (aSource == null) { return; }
			foreach (KeyValuePair<String, Object> pair in aSource) { this[pair.Key] = pair.Value; }
		}

		/// <summary>
		/// Replaces the whole content with the source pairs.
		/// </summary>
		public void AssignFrom(IEnumerable<KeyValuePair<String, Object>> aSource) {
			this.Clear();
			this.AddFrom(aSource);
		}

		/// <summary>
		/// Appends one &lt;Param Name=".." Value=".."/&gt; child per pair to the element (see
		/// XmlLinqExtensions.NamedParamsSaveStrings).
		/// </summary>
		public void NamedParamsSaveStrings(System.Xml.Linq.XElement aParamsElement) {
			Zenrilin.Xml.XmlLinqExtensions.NamedParamsSaveStrings(aParamsElement, this);
		}

	}//class NamedParams
}
