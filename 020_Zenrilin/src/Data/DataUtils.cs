/*
 * Turns raw data-access values, where both null and DBNull mean no value, into typed results, and
 * moves rows between IDataReader, DataTable and plain objects. Most conversion helpers share one
 * pattern: null or DBNull short-circuits to null or a default, otherwise a cast or conversion
 * runs, and an exception falls back to the default. The table helpers first map each reader field
 * ordinal to a matching table column ordinal, then copy rows through that map. ToDataTable and
 * DataReaderToObjects compile getters or an object initializer once and reuse them for every item.
 * The methods that fill a whole table or yield objects advance the reader with Read until it
 * returns false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using Zenrilin.Utils;
using Zenrilin.Xml;
using JetBrains.Annotations;

namespace Zenrilin.Data
{
    public static class DataUtils
    {
        /// <summary>
        /// Name and current value of one property, as yielded by GetProperties.
        /// </summary>
        public sealed class PropertyValue
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }

        [ContractAnnotation("aObject:null => true")]
        public static bool IsNull(this object aObject)
        {
            return ((aObject == null) || (aObject is DBNull));
        }

        public static object DbNullToNull(object value)
        {
            return (value is DBNull) ? null : value;
        }

        /// <summary>
        /// This unboxes rather than converts. A boxed int with T = double throws
        /// InvalidCastException inside the try and comes back as null, so only a value whose
        /// runtime type is T produces a result.
        /// </summary>
        public static T? GetNullable<T>(this object aValue) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return null;
            try
            {
                return new T?((T) aValue);
            }
            catch
            {
                T? nullable = null;
                return nullable;
            }
        }

        /// <summary>
        /// Exceptions from ConvertUtils.ConvertObject reach the caller unchanged.
        /// </summary>
        public static T Convert<T>(object aValue)
        {
            return ConvertUtils.ConvertObject<T>(aValue);
        }

        /// <summary>
        /// For a value type T, null and DBNull give default(T) without calling the converter. For a
        /// reference type they are handed to ConvertObject, and its result or failure decides the
        /// outcome. Any exception during conversion also gives default(T), for example 0 for int.
        /// </summary>
        public static T ConvertOrDefault<T>(object aValue)
        {
            if (typeof(T).IsValueType &&
                ((aValue == null) || (aValue is DBNull)))
                return default(T);
            try
            {
                return ConvertUtils.ConvertObject<T>(aValue);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// Behaves like the one-argument form, with aDefaultValue replacing default(T) on both the
        /// null path and the failure path.
        /// </summary>
        public static T ConvertOrDefault<T>(object aValue, T aDefaultValue)
        {
            if (typeof(T).IsValueType &&
                ((aValue == null) || (aValue is DBNull)))
                return aDefaultValue;
            try
            {
                return ConvertUtils.ConvertObject<T>(aValue);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Null and DBNull give null even when aDefault is set; aDefault is used only when
        /// ConvertObject throws. With T = int and aDefault = 5, DBNull gives null while an
        /// unconvertible value gives 5.
        /// </summary>
        public static T? ConvertNullable<T>(object aValue, T? aDefault = null) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return null;
            try
            {
                return ConvertUtils.ConvertObject<T>(aValue);
            }
            catch
            {
                return aDefault;
            }
        }

        /// <summary>
        /// Like GetNullable, this is an unboxing cast, not a conversion, so a boxed long with T =
        /// int falls back to aDefaultValue.
        /// </summary>
        public static T GetValueOrDefault<T>(object aValue, T aDefaultValue = default(T)) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return aDefaultValue;
            try
            {
                return (T) aValue;
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Converts through ChangeTypeWithNullable with the invariant culture, so the string "1.5"
        /// becomes 1.5 for T = double whatever the thread culture. Any failure, such as "abc",
        /// gives default(T).
        /// </summary>
        public static T ChangeTypeOrDefault<T>(object aValue) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return default(T);
            try
            {
                return (T) ChangeTypeWithNullable(aValue, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return default(T);
            }
        }

        /// <summary>
        /// The ChangeTypeOrDefault overloads differ only in what replaces a null or failed value
        /// (default(T) or aDefaultValue) and in which culture is passed (invariant or
        /// aFormatProvider).
        /// </summary>
        public static T ChangeTypeOrDefault<T>(object aValue, T aDefaultValue) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return aDefaultValue;
            try
            {
                return (T) ChangeTypeWithNullable(aValue, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// aFormatProvider picks the culture. Passing null lets Convert.ChangeType fall back to the
        /// current culture.
        /// </summary>
        public static T ChangeTypeOrDefault<T>(object aValue, IFormatProvider aFormatProvider) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return default(T);
            try
            {
                return (T) ChangeTypeWithNullable(aValue, typeof(T), aFormatProvider);
            }
            catch
            {
                return default(T);
            }
        }

        public static T ChangeTypeOrDefault<T>(object aValue, T aDefaultValue, IFormatProvider aFormatProvider) where T : struct
        {
            if (aValue == null || (aValue is DBNull))
                return aDefaultValue;
            try
            {
                return (T) ChangeTypeWithNullable(aValue, typeof(T), aFormatProvider);
            }
            catch
            {
                return aDefaultValue;
            }
        }

        /// <summary>
        /// Null is accepted only for reference types and Nullable&lt;T&gt;; a plain value type such
        /// as int throws ZenrilinException. For Nullable&lt;T&gt; the conversion targets T, so "5"
        /// requested as int? returns a boxed 5. DBNull is not treated as null here; the
        /// ChangeTypeOrDefault overloads filter it out before calling.
        /// </summary>
        public static object ChangeTypeWithNullable(object aValue, Type aRequestedType, IFormatProvider aFormatProvider = null)
        {
            if (aValue == null)
            {
                if (aRequestedType.IsValueType && (Nullable.GetUnderlyingType(aRequestedType) == null))
                    throw new ZenrilinException(string.Format("Can't convert null to '{0}' type !",
                        aRequestedType.FullName));
                return null;
            }

            var typeToConvert = aRequestedType;

            if (aRequestedType.IsGenericType &&
                (aRequestedType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                typeToConvert = aRequestedType.GetGenericArguments()[0];

            // A string bound for bool is parsed by XmlSafeConvert.ParseBoolean instead of
            // Convert.ChangeType. Every other pair goes to Convert.ChangeType, which throws when
            // it cannot convert.
            if ((aValue is string) &&
                (typeToConvert == typeof(bool)))
                return XmlSafeConvert.ParseBoolean((string) aValue);

            return System.Convert.ChangeType(aValue, typeToConvert, aFormatProvider);
        }

        /// <summary>
        ///     Porovna dve specialni hodnoty:
        ///     1. Pokud jsou obe stringy, pouzije se porovnani textu
        ///     2. Pokud jsou obe ruzne od NULL, porovna se pomoci virtualni metody Equals
        ///     3. Jinak se pouzije standardni porovnani pomoci operatoru ==
        /// </summary>
        public static bool EqualsTypedValues(object a, object b, StringComparison stringTypesComparison = StringComparison.OrdinalIgnoreCase)
        {
            var sa = a as string;
            var sb = b as string;

            // A string compared with a non-string falls through to Equals, so "1" and the number 1
            // are unequal.
            if ((sa != null) && (sb != null))
                return string.Equals(sa, sb, stringTypesComparison);

            // Equals is type-sensitive here, so a boxed int 1 and a boxed long 1 compare unequal.
            if ((a != null) && (b != null))
                return a.Equals(b);

            // Reached only when at least one side is null. Reference comparison is then true only
            // when both sides are null.
            return a == b;
        }

        /// <summary>
        ///     Vraci vsechny properties s nenullovou hodnotou z daneho objektu. Pokud je objekt null, vraci sekvenci prazdnou
        ///     I pro Anonymous Object podporu
        /// </summary>
        public static IEnumerable<PropertyValue> GetProperties(object o)
        {
            if (o != null)
            {
                // Uses the runtime type, so the properties of an anonymous or derived object are
                // found even when it is passed as object. GetValue is called without index
                // arguments, so the type must have no indexer. Nothing runs until the sequence is
                // enumerated.
                var props = o.GetType().GetProperties();
                foreach (var pi in props)
                {
                    object value = pi.GetValue(o, null);
                    if (value != null)
                        yield return new PropertyValue {Name = pi.Name, Value = value};
                }
            }
        }

        /// <summary>
        ///     Provede konverzi vstupni hodnoty na jeden z nasledujicich datovych typu, ktery je mozne rozpoznat:
        ///     1. String
        ///     2. DateTime
        ///     3. Integer
        ///     4. Decimal
        ///     5. Vraci NULL, pokud je hodnota NULL
        /// </summary>
        [CanBeNull]
        public static object ConvertToFourCommonDataTypeNullable(object aValue)
        {
            if (aValue == null || (aValue is DBNull))
                return null;
            var type = aValue.GetType();
            // Every integer type goes through Convert.ToInt32, which throws OverflowException
            // outside the int range, for example for a long of 3000000000.
            if ((type == typeof(byte)) ||
                (type == typeof(short)) ||
                (type == typeof(int)) ||
                (type == typeof(long)) ||
                (type == typeof(sbyte)) ||
                (type == typeof(ushort)) ||
                (type == typeof(uint)) ||
                (type == typeof(ulong)))
                return System.Convert.ToInt32(aValue);
            // Whole seconds, rounded to even by Convert.ToInt32: a 1.5 s span gives 2 and a 2.5 s
            // span also gives 2.
            if (type == typeof(TimeSpan))
                return System.Convert.ToInt32(((TimeSpan) aValue).TotalSeconds);
            if ((type == typeof(decimal)) ||
                (type == typeof(double)) ||
                (type == typeof(float)))
                return System.Convert.ToDecimal(aValue);
            if (type == typeof(DateTime))
                return (DateTime) aValue;
            // Any other type, bool and Guid included, becomes its string form; true becomes
            // "True".
            return System.Convert.ToString(aValue);
        }

        /// <summary>
        ///     Vynuti strukturu sloupcu do tabulky tak, aby odpovidala formatu cteni z daneho readeru.
        /// </summary>
        public static void TableForceStructureFromDataReader(IDataReader aDataReader, DataTable aDataTable)
        {
            // Clear removes rows but keeps columns. Columns whose names match are retyped in
            // place, and columns the reader lacks stay as they are.
            aDataTable.Clear();
            for (var i = 0; i < aDataReader.FieldCount; i++)
            {
                var columnFound = false;
                var name = aDataReader.GetName(i);
                var type = aDataReader.GetFieldType(i);

                // Nahradi anebo prida sloupce tak, aby sedely s daty z readeru datove typy i nazvy
                foreach (DataColumn column in aDataTable.Columns)
                    if (!columnFound && (string.Compare(column.ColumnName, name, StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        column.DataType = type;
                        column.ColumnName = name;
                        columnFound = true;
                    }

                if (!columnFound)
                    aDataTable.Columns.Add(name, type);
            }
        }

        /// <summary>
        ///     Nacte data z readeru do datatabulky, prepise puvodni data
        /// </summary>
        public static void TableFillFromDataReader(IDataReader aDataReader, DataTable aDataTable)
        {
            TableFillFromDataReader(aDataReader, aDataTable, false);
        }

        /// <summary>
        /// A field is bound only when its name matches case-insensitively and its type is identical
        /// to the column's. A field whose type differs is left out, and its column stays unfilled.
        /// </summary>
        private static Dictionary<int, int> CreateReaderToTableBinds(IDataReader aDataReader, DataTable aDataTable)
        {
            var binds = new Dictionary<int, int>();
            for (var i = 0; i < aDataReader.FieldCount; i++)
            {
                var name = aDataReader.GetName(i);
                var type = aDataReader.GetFieldType(i);

                // Nahradi anebo prida sloupce tak, aby sedely s daty z readeru datove typy i nazvy
                foreach (DataColumn column in aDataTable.Columns)
                    if ((string.Compare(column.ColumnName, name, StringComparison.OrdinalIgnoreCase) == 0) && (type == column.DataType))
                        binds.Add(i, column.Ordinal);
            }
            return binds;
        }

        /// <summary>
        /// Copies only the bound fields from the reader's current row, so the reader must already
        /// be positioned on a row. A null from GetValue is stored as DBNull.Value.
        /// </summary>
        private static void DataRowFillFromDataReaderInternal(IDataReader aDataReader, DataRow aDataRow,
            Dictionary<int, int> binds)
        {
            foreach (var pair in binds)
            {
                var value = aDataReader.GetValue(pair.Key);

                if (value == null)
                    aDataRow[pair.Value] = DBNull.Value;
                else
                    aDataRow[pair.Value] = value;
            }
        }

        /// <summary>
        ///     Nacte data z readeru do datatabulky, da se nastavit zda appenduje nebo ne
        /// </summary>
        public static void TableFillFromDataReader(IDataReader aDataReader, DataTable aDataTable, bool aAppend)
        {
            // The bindings come from the reader's schema before the first Read and are reused for
            // every row.
            var binds = CreateReaderToTableBinds(aDataReader, aDataTable);

            // BeginLoadData suspends notifications, index maintenance and constraints. The finally
            // block calls EndLoadData even when reading throws.
            aDataTable.BeginLoadData();
            // Without aAppend the existing rows are removed while the columns stay.
            if (!aAppend)
                aDataTable.Rows.Clear();

            try
            {
                // Nahraje do tabulky data
                while (aDataReader.Read())
                {
                    var loadingRow = aDataTable.NewRow();
                    DataRowFillFromDataReaderInternal(aDataReader, loadingRow, binds);
                    aDataTable.Rows.Add(loadingRow);
                }
            }
            finally
            {
                aDataTable.EndLoadData();
            }
        }

        /// <summary>
        /// Builds bindings against the row's own table on each call and fills the row from the
        /// reader's current position without calling Read.
        /// </summary>
        public static void DataRowFillFromDataReader(IDataReader aDataReader, DataRow aDataRow)
        {
            var binds = CreateReaderToTableBinds(aDataReader, aDataRow.Table);
            DataRowFillFromDataReaderInternal(aDataReader, aDataRow, binds);
        }

        /// <summary>
        /// Requires a table without columns, creates one column per reader field, then fills every
        /// row. Because the columns come from the reader, each field binds by name and type.
        /// </summary>
        public static void TableLoadFromDataReader(IDataReader aDataReader, DataTable aDataTable)
        {
            if (aDataTable.Columns.Count > 0)
                throw new ZenrilinException("Can't load into table where are already any data!");

            TableForceStructureFromDataReader(aDataReader, aDataTable);
            TableFillFromDataReader(aDataReader, aDataTable);
        }

        /// <summary>
        /// Column i and properties[i] are aligned by CreateDataTable, which is why row[i] takes
        /// compiledProperties[i]. Each getter is compiled once through
        /// PropertyUtils.CompileGetterLambda and reused for every item. A null property value is
        /// stored as DBNull.Value. If no property qualifies, the table has no columns and data is
        /// never enumerated.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> data, bool dataMemberOnly = true, string[] fieldsOnly = null)
        {
            PropertyInfo[] properties;
            var table = CreateDataTable<T>(dataMemberOnly, fieldsOnly, out properties);

            // Compile to faster proper
            var compiledProperties = new Func<T, object>[properties.Length];
            for (var i = 0; i < properties.Length; i++)
                compiledProperties[i] = PropertyUtils.CompileGetterLambda<T>(properties[i]);

            table.BeginLoadData();
            try
            {
                if (table.Columns.Count > 0)
                {
                    foreach (var item in data)
                    {
                        var row = table.NewRow();

                        for (var i = 0; i < properties.Length; i++)
                            row[i] = compiledProperties[i].Invoke(item) ?? DBNull.Value;

                        table.Rows.Add(row);
                    }
                }
            }
            finally
            {
                table.EndLoadData();
            }
            return table;
        }

        /// <summary>
        /// fieldsOnly filters by case-insensitive name through Join. Join keeps the property order
        /// of T, not the order of fieldsOnly. With dataMemberOnly, only properties carrying
        /// DataMemberAttribute remain. A Nullable&lt;X&gt; property gets a column of type X.
        /// </summary>
        private static DataTable CreateDataTable<T>(bool dataMemberOnly, string[] fieldsOnly, out PropertyInfo[] properties)
        {
            var table = new DataTable();
            var comparer = StringComparer.OrdinalIgnoreCase;

            IEnumerable<PropertyInfo> enumProperties = typeof(T)
                .GetProperties(BindingFlags.Public | BindingFlags.Instance);

            if ((fieldsOnly != null) && (fieldsOnly.Length > 0))
                enumProperties = enumProperties.Join(fieldsOnly, info => info.Name, fieldName => fieldName,
                    (info, fieldName) => info, comparer);

            if (dataMemberOnly)
                enumProperties = enumProperties.Where(info => info.GetCustomAttribute<DataMemberAttribute>() != null);

            // Precache properties
            var properties2 = enumProperties.ToArray();
            properties = new PropertyInfo[properties2.Length];

            // Iterate properties and create data table columns from their type definitions
            foreach (var property in properties2)
            {
                var propType = property.PropertyType;
                if (propType.IsGenericType && (propType.GetGenericTypeDefinition() == typeof(Nullable<>)))
                    propType = propType.GetGenericArguments()[0];
                var column = new DataColumn(property.Name, propType);
                table.Columns.Add(column);
                // On a new table, ordinals run 0, 1, 2 in order of addition, so this fills
                // properties densely.
                properties[column.Ordinal] = property;
            }
            return table;
        }

        /// <summary>
        /// Called from the expression compiled in DataReaderToObjects, which finds it by this name
        /// and by static non-public flags. Renaming it or changing its signature breaks that
        /// lookup.
        /// </summary>
        [UsedImplicitly]
        [CanBeNull]
        private static object DataReaderItemCastToObjectProperty(IDataReader reader, string fieldName, Type targetType)
        {
            var item = reader[fieldName];

            if ((item is DBNull) || (item == null))
            {
                // For int, DBNull gives 0. For int?, Activator.CreateInstance gives null.
                return targetType.IsValueType ? Activator.CreateInstance(targetType) : null;
            }

            // If target is nullable<>
            if (targetType.IsNullableType())
                return System.Convert.ChangeType(item, targetType.GetGenericArguments()[0]);

            // Value types always get cast by convert not by cast
            if (targetType.IsValueType)
                return System.Convert.ChangeType(item, targetType);

            // A value type is converted, so a decimal column can fill an int property. A reference
            // type is returned only when assignable, so an int column for a string property yields
            // null.
            var sourceType = item.GetType();

            // If target type is same or assignable to source
            if (targetType.IsAssignableFrom(sourceType))
                return item;

            return null;
        }

        /// <summary>
        /// An iterator: nothing, including the field check, runs until enumeration starts, and rows
        /// are read lazily. It builds reader =&gt; new resultType { Prop = (PropType)helper(reader,
        /// "field", typeof(PropType)), ... } with one binding per reader field, compiles it once,
        /// and invokes it for each row. Every field needs a public instance property with the same
        /// name, ignoring case, or an exception is thrown. resultType needs a public parameterless
        /// constructor for Expression.New.
        /// </summary>
        public static IEnumerable<object> DataReaderToObjects(this IDataReader dataReader, Type resultType)
        {
            var conversionMethod = typeof(DataUtils).GetMethod(nameof(DataReaderItemCastToObjectProperty),
                BindingFlags.Static | BindingFlags.NonPublic);
            var propertiesByName = resultType.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .ToDictionary(p => p.Name, p => p, StringComparer.OrdinalIgnoreCase);

            var readerParameterExpression = Expression.Parameter(typeof(IDataReader), "reader");

            var bindings = new MemberBinding[dataReader.FieldCount];
            for (var i = 0; i < dataReader.FieldCount; i++)
            {
                var fieldName = dataReader.GetName(i);
                PropertyInfo property;
                if (!propertiesByName.TryGetValue(fieldName, out property))
                    throw new Exception("Unable bind field '" + fieldName + "' to property of class '" + resultType.FullName + "' - no such property found!");

                Expression conversionCall =
                    Expression.Call(conversionMethod, readerParameterExpression, // 'reader' parameter
                        Expression.Constant(fieldName), // field name 
                        Expression.Constant(property.PropertyType) // property type
                    );

                // The helper returns object, and Expression.Convert unboxes or casts it to the
                // property type.
                Expression propertyValueExpression = Expression.Convert(conversionCall, property.PropertyType);
                bindings[i] = Expression.Bind(property, propertyValueExpression);
            }

            var lambda = Expression.Lambda(
                    Expression.Convert(
                        Expression.MemberInit(Expression.New(resultType), bindings),
                        typeof(object)),
                    readerParameterExpression);
            var createInstance = (Func<IDataReader, object>) lambda.Compile();

            while (dataReader.Read())
            {
                yield return createInstance(dataReader);
            }
        }

        public static IEnumerable<T> DataReaderToObjects<T>(IDataReader dataReader)
        {
            // Every object is created as typeof(T), so Cast<T> only retypes the sequence.
            return DataReaderToObjects(dataReader, typeof(T)).Cast<T>();
        }
    }
}
