/*
 * Exposes one wrapped data source as a named value provider, so the same lookups work on an
 * IDataRecord, a DataRow, a string-keyed dictionary or another INamedValueArrayProvider. The
 * source is held in one untyped field set by a constructor or SetDataObject. Each member tests the
 * source's type at call time in the same order, nested provider first, and delegates to it. With
 * no source, lookups report absence; a source of none of these types raises ZenrilinException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Zenrilin {
	public class NamedValueProvider : INamedValueArrayProvider {

		/// <summary>
		/// Holds only the last object passed to SetDataObject; replacing it changes what every
		/// later lookup sees.
		/// </summary>
		private Object _DataObject;
		public NamedValueProvider() { }
		public NamedValueProvider(IDataRecord aDataRecord) { this.SetDataObject(aDataRecord); }
		public NamedValueProvider(DataRow aDataRow) { this.SetDataObject(aDataRow); }
		public NamedValueProvider(IDictionary<String, Object> aDataObject) { this.SetDataObject(aDataObject); }
		public NamedValueProvider(INamedValueArrayProvider aNamedValueProvider) { this.SetDataObject(aNamedValueProvider); }

		public void SetDataObject(IDataRecord aDataRecord) { this._DataObject = aDataRecord; }
		public void SetDataObject(DataRow aDataRow) { this._DataObject = aDataRow; }
		public void SetDataObject(IDictionary<String, Object> aDataObject) { this._DataObject = aDataObject; }
		public void SetDataObject(INamedValueArrayProvider aNamedValueProvider) { this._DataObject = aNamedValueProvider; }

		/// <summary>
		/// An absent name behaves as the source's own indexer does: DataRow throws
		/// ArgumentException and a plain Dictionary throws KeyNotFoundException, whereas an
		/// ObjectsContainer returns null.
		/// </summary>
		public virtual Object this[String aName] {
			get {
				if (this._DataObject == null) { return null; }
				INamedValueArrayProvider provider = this._DataObject as INamedValueArrayProvider;
				if (provider != null) { return provider[aName]; }
				DataRow dr = this._DataObject as DataRow;
				if (dr != null) { return dr[aName]; }
				IDataRecord rec = this._DataObject as IDataRecord;
				if (rec != null) { return rec[aName]; }
				IDictionary<String, Object> dic = this._DataObject as IDictionary<String, Object>;
				if (dic != null) { return dic[aName]; }
				throw new ZenrilinException(String.Format("Can't get named value from DataObject of type '{0}' !", this._DataObject.GetType().FullName));
			}
		}

		public Boolean Contains(String aName) {
			if (this._DataObject == null) { return false; }
			INamedValueArrayProvider provider = this._DataObject as INamedValueArrayProvider;
			if (provider != null) { return provider.Contains(aName); }
			DataRow dr = this._DataObject as DataRow;
			if (dr != null) { return dr.Table.Columns.Contains(aName); }
			IDataRecord rec = this._DataObject as IDataRecord;
			// GetOrdinal throws for an unknown name, and any exception here is read as absence.
			if (rec != null) { int n; try { n = rec.GetOrdinal(aName); return true; } catch { return false; } }
			IDictionary<String, Object> dic = this._DataObject as IDictionary<String, Object>;
			if (dic != null) { return dic.ContainsKey(aName); }
			throw new ZenrilinException(String.Format("Can't get named value from DataObject of type '{0}' !", this._DataObject.GetType().FullName));
		}

		/// <summary>
		/// Written as an iterator, so nothing is checked until enumeration; a null source gives an
		/// empty sequence and an unsupported type throws on the first MoveNext.
		/// </summary>
		public IEnumerable<String> Names {
			get {
				if (this._DataObject != null) {
					INamedValueArrayProvider provider = this._DataObject as INamedValueArrayProvider;
					if (provider != null) { foreach (String name in provider.Names) { yield return name; } yield break; }
					DataRow dr = this._DataObject as DataRow;
					if (dr != null) { foreach (DataColumn col in dr.Table.Columns) { yield return col.ColumnName; } yield break; }
					IDataRecord rec = this._DataObject as IDataRecord;
					if (rec != null) { for (int i = 0; i < rec.FieldCount; i++) { yield return rec.GetName(i); } yield break; }
					IDictionary<String, Object> dic = this._DataObject as IDictionary<String, Object>;
					if (dic != null) { foreach (KeyValuePair<String, Object> pair in dic) { yield return pair.Key; } yield break; }
					throw new ZenrilinException(String.Format("Can't get INamedValueProvider.Names from DataObject of type '{0}' !", this._DataObject.GetType().FullName));
				}
			}
		}

		public Boolean GetNamedValue(String aName, out Object aValue) {
			if (this._DataObject == null) { aValue = null; return false; }
			INamedValueArrayProvider provider = this._DataObject as INamedValueArrayProvider;
			if (provider != null) { return provider.GetNamedValue(aName, out aValue); }
			DataRow dr = this._DataObject as DataRow;
			// Only ArgumentException, the DataRow's missing-column error, is turned into false;
			// other exceptions propagate.
			if (dr != null) { try { aValue = dr[aName]; return true; } catch (ArgumentException) { aValue = null; return false; } }
			IDataRecord rec = this._DataObject as IDataRecord;
			// A present column whose value is DBNull still returns true, with DBNull as the value.
			if (rec != null) { int n; try { n = rec.GetOrdinal(aName); } catch (IndexOutOfRangeException) { aValue = null; return false; } aValue = rec.GetValue(n); return true; }
			IDictionary<String, Object> dic = this._DataObject as IDictionary<String, Object>;
			if (dic != null) { return dic.TryGetValue(aName, out aValue); }
			throw new ZenrilinException(String.Format("Can't get named value from DataObject of type '{0}' !", this._DataObject.GetType().FullName));
		}

		/// <summary>
		/// Throws ArgumentException for an absent name; GetValue relies on this when aMustExists is
		/// true.
		/// </summary>
		public Object GetNamedValue(String aName) { Object rt; if (!this.GetNamedValue(aName, out rt)) { throw new ArgumentException(String.Format("Can't find value named '{0}' !", aName)); } return rt; }

	}//class NamedValueProvider
}
