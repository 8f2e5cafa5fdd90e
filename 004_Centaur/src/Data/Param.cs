/*
 * Supporting types for data access. DataReaderFilterRowEventArgs lets a row filter mark the
 * reader's current row as shown or hidden. Extension methods run SQL on an IDataTransaction with
 * no parameter list. Param is a named, typed data object that adds a mapped field name and a
 * nullable flag. It serializes those two fields along with the base data, and ParamConverter lets
 * a designer emit a constructor call for it, choosing the overload by whether a value is set.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Globalization;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Centaur.Data
{
    #region DataReaderFilterRowEventArgs
    /// <summary>
    /// Handled records that a handler decided about the row, and Visible holds that decision. Show
    /// and Hide set both flags together.
    /// </summary>
    public class DataReaderFilterRowEventArgs
    {
        private bool _Handled;
        private bool _Visible;

        public IDataReader DataReader { get; set; }

        public bool Handled
        {
            get { return _Handled; }
            set { _Handled = value; }
        }

        public bool Visible
        {
            get { return _Visible; }
            set { _Visible = value; }
        }

        public DataReaderFilterRowEventArgs(IDataReader aDataReader)
        {
            DataReader = aDataReader;
            Reset();
        }

        /// <summary>
        /// Returns to the undecided state, Handled false and Visible false. The constructor calls
        /// this.
        /// </summary>
        public void Reset()
        {
            _Handled = false;
            _Visible = false;
        }

        public void Hide()
        {
            _Handled = true;
            _Visible = false;
        }

        public void Show()
        {
            _Handled = true;
            _Visible = true;
        }
    }
    #endregion

    #region DataTransactionExtensions
    /// <summary>
    /// Each overload passes null as the parameter list to the full IDataTransaction method.
    /// </summary>
    public static class DataTransactionExtensions
    {
        public static IDataReader ExecuteReader(this IDataTransaction aTransaction, string aSqlCommand)
        {
            return aTransaction.ExecuteReader(aSqlCommand, null);
        }

        public static object ExecuteScalar(this IDataTransaction aTransaction, string aSqlCommand)
        {
            return aTransaction.ExecuteScalar(aSqlCommand, null);
        }

        /// <summary>
        /// aQueryTimeout is passed through unchanged, with 0 as the default.
        /// </summary>
        public static int ExecuteNonQuery(this IDataTransaction aTransaction, string aSqlCommand, int aQueryTimeout = 0)
        {
            return aTransaction.ExecuteNonQuery(aSqlCommand, null, aQueryTimeout);
        }

        public static DataSet ExecuteDataSet(this IDataTransaction aTransaction, string aSqlCommand)
        {
            return aTransaction.ExecuteDataSet(aSqlCommand, null);
        }

        public static DataTable ExecuteDataTable(this IDataTransaction aTransaction, string aSqlCommand)
        {
            return aTransaction.ExecuteDataTable(aSqlCommand, null);
        }
    }
    #endregion
    #region Param
    [Serializable, TypeConverter(typeof(ParamConverter))]
    public sealed class Param : DataObject
    {
        /// <summary>
        /// Gives an empty name and a String type, with FieldName empty and IsNullable true.
        /// </summary>
        public Param()
            : this(string.Empty, DataType.String)
        {
        }

        /// <summary>
        /// Chains down through the shorter constructors: the base sets name, type and size, then
        /// FieldName and IsNullable are set, and then Value.
        /// </summary>
        public Param(string aParamName, DataType aDataType, int aSize, string aFieldName, bool aIsNullable, object aValue)
            : this(aParamName, aDataType, aSize, aFieldName, aIsNullable)
        {
            Value = aValue;
        }

        public Param(string aParamName, DataType aDataType, int aSize, string aFieldName, bool aIsNullable)
            : this(aParamName, aDataType, aSize, aFieldName)
        {
            _IsNullable = aIsNullable;
        }

        /// <summary>
        /// These initializers run before any constructor, so IsNullable stays true unless the five-
        /// or six-argument constructors change it.
        /// </summary>
        bool _IsNullable = true;
        string _FieldName = string.Empty;

        public Param(string aParamName, DataType aDataType, int aSize, string aFieldName)
            : base(aParamName, aDataType, aSize)
        {
            _FieldName = aFieldName;
        }

        public Param(string aParamName, DataType aDataType, string aFieldName)
            : base(aParamName, aDataType)
        {
            _FieldName = aFieldName;
        }

        /// <summary>
        /// FieldName defaults to the param name, so Param("Id", DataType.String) has FieldName
        /// "Id".
        /// </summary>
        public Param(string aParamName, DataType aDataType, int aSize)
            : base(aParamName, aDataType, aSize)
        {
            _FieldName = aParamName;
        }

        /// <summary>
        /// Size is passed to the base as 0.
        /// </summary>
        public Param(string aParamName, DataType aDataType)
            : base(aParamName, aDataType, 0)
        {
            _FieldName = aParamName;
        }

        /// <summary>
        /// Reads the keys that GetObjectData writes, so the two sets of key names must match.
        /// </summary>
        Param(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _FieldName = info.GetString("_FieldName");
            _IsNullable = info.GetBoolean("_IsNullable");
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("_FieldName", _FieldName);
            info.AddValue("_IsNullable", _IsNullable);
        }

        /// <summary>
        /// Hidden from the property grid and from designer serialization, because ParamName exposes
        /// the same value.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override string ObjectName
        {
            get { return base.ObjectName; }
            set { base.ObjectName = value; }
        }

        [Category("Centaur data object")]
        [DefaultValue("")]
        public string ParamName
        {
            get { return ObjectName; }
            set { ObjectName = value; }
        }

        [Category("Centaur data object")]
        [DefaultValue("")]
        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }

        [Category("Centaur data object")]
        [DefaultValue(true)]
        public bool IsNullable
        {
            get { return _IsNullable; }
            set { _IsNullable = value; }
        }

        /// <summary>
        /// Read-only alias for ParamName, kept out of the property grid.
        /// </summary>
        [Browsable(false)]
        public string Name
        {
            get { return ParamName; }
        }
    }

    // Type converter for Param
    internal class ParamConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Reporting InstanceDescriptor support lets the designer write the code that builds a
        /// Param.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
                return true;
            return base.CanConvertTo(context, destType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo info, object value, Type destType)
        {
            if (destType == typeof(InstanceDescriptor))
            {
                Param param = (Param)value;
                // A null value uses the five-argument constructor and leaves the value out;
                // otherwise the six-argument one passes Value. The listed parameter types must
                // match public constructors exactly, or GetConstructor finds no match.
                if (param.IsNull)
                {
                    return new InstanceDescriptor(typeof(Param).GetConstructor(new Type[] { typeof(string), typeof(DataType), typeof(int), typeof(string), typeof(bool) }),
                        new object[] { param.ParamName, param.DataType, param.Size, param.FieldName, param.IsNullable }, true);
                }
                else
                {
                    return new InstanceDescriptor(typeof(Param).GetConstructor(new Type[] { typeof(string), typeof(DataType), typeof(int), typeof(string), typeof(bool), typeof(object) }),
                        new object[] { param.ParamName, param.DataType, param.Size, param.FieldName, param.IsNullable, param.Value }, true);
                }
            }
            return base.ConvertTo(context, info, value, destType);
        }
    }
    #endregion
}
