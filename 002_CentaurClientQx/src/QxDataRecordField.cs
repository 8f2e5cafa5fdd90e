/*
 * Defines one named record field built on DataObject, adding a key flag, a link to its owning list
 * and a lazily built property descriptor for data binding. Setting Value notifies both the
 * descriptor and the owning list. Changing the field's name or type discards the descriptor so it
 * is rebuilt to match. A type converter lets designer code recreate fields through constructor
 * calls. The descriptor exposes one field's value as a bindable property and suppresses its own
 * duplicate notification during SetValue.
 */
using System;
using Centaur.Data;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.ComponentModel;

namespace Centaur.Client.Qx
{
	public sealed class QxDataRecordField : DataObject
	{
        public QxDataRecordField()
			: base(string.Empty, DataType.String)
		{
			// FieldsList stays null until the field is added to a list.
			FieldsList = null;
		    KeyField = false;
		}

        public QxDataRecordField(string aFieldName, DataType aDataType, bool aKeyField) : base(aFieldName, aDataType)
        {
            FieldsList = null;
            KeyField = aKeyField;
        }

        public QxDataRecordField(string aFieldName, DataType aDataType, bool aKeyField, int aSize, bool aSizeStrict) : base(aFieldName, aDataType)
        {
            FieldsList = null;
            KeyField = aKeyField;
            Size = aSize;
            SizeStrict = aSizeStrict;
        }


        [System.ComponentModel.Browsable(false)]
        public QxDataRecordFieldList FieldsList { get; internal set; }


        /// <summary>
        /// Built on first access and discarded whenever the name or data type changes, so the
        /// descriptor's name and type always match the field.
        /// </summary>
        private QxDataRecordPropertyDescriptor _PropertyDescriptor = null;
        internal void CreatePropertyDescriptor()
        {
            // The descriptor's property type is the CLR type mapped from the field's DataType.
            _PropertyDescriptor = new QxDataRecordPropertyDescriptor(this, Centaur.Data.DataTypeUtils.DataTypeToSystemDataType(DataType), FieldName);
        }



        [System.ComponentModel.Browsable(false)]
        public string Name
		{
			get
			{
				return (FieldName);
			}          
		}

        [System.ComponentModel.Browsable(false)]
        public override bool IsNull
        {
            get
            {
                return base.IsNull;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override object Value
        {
            get 
            {
                return (base.Value);
            }
            set
            {
                // The new value is stored first, then the descriptor is told (built here if
                // needed), then the owning list is told, if the field belongs to one.
                base.Value = value;
                PropertyDescriptor.DoValueChanged();
                if (FieldsList != null) FieldsList.NotifyPropertyChanged(FieldName);
            }
        }

        public override string ObjectName
        {
            get
            {
                return base.ObjectName;
            }
            set
            {
                base.ObjectName = value;
                // The descriptor carries the old name, so it is discarded and rebuilt on next use.
                _PropertyDescriptor = null;
            }
        }

        public override DataType DataType
        {
            get
            {
                return base.DataType;
            }
            set
            {
                base.DataType = value;
                _PropertyDescriptor = null;
            }
        }

        public string FieldName
        {
            get
            {
                return (ObjectName);
            }
            set
            {
                ObjectName = value;
            }
        }

        internal QxDataRecordPropertyDescriptor PropertyDescriptor
        {
            get
            {
                if (_PropertyDescriptor == null)
                {
                    CreatePropertyDescriptor();
                }

                return (_PropertyDescriptor);
            }
        }

        public bool KeyField { get; set; }


        public bool FieldOptionMatch(QxDataRecordFieldOptions aFieldOptions)
        {
            // Only the Key option can match, and only for key fields.
            return (aFieldOptions == QxDataRecordFieldOptions.Key && KeyField);
        }
        
        internal void UpdateNameCase(string name)
        {
            // Rejects any name that differs from the current one beyond letter case: "CustomerId"
            // to "customerid" passes, while "CustomerNo" throws.
            if(! StringComparer.OrdinalIgnoreCase.Compare(name, Name).Equals(0))
            {
                throw new Exception("Can't update name when is not equal in case insensitive compare!");
            }

            ObjectName = name;
        }
	}



    /// <summary>
    /// Lets the designer serialize fields as constructor calls through InstanceDescriptor.
    /// </summary>
    internal class QxDataRecordFieldConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
        {
            if(destType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }
        /// <summary>
        /// Converts the field into an instance descriptor that calls the matching constructor.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="info"></param>
        /// <param name="value"></param>
        /// <param name="destType"></param>
        /// <returns></returns>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo info, object value, Type destType)
        {
            if(destType == typeof(InstanceDescriptor))
            {
                // Uses the three-argument constructor when no size is set: Size -1 with SizeStrict
                // false picks it, while Size 20 uses the five-argument one. The final true marks
                // the descriptor as complete.
                if(! ((QxDataRecordField)value).SizeStrict && ((QxDataRecordField)value).Size <= 0)
                {
                    return (new InstanceDescriptor(typeof(QxDataRecordField).GetConstructor(new Type[]{typeof(string),
                                                                                                       typeof(Centaur.Data.DataType),
                                                                                                       typeof(bool)}),
                                                                                                       new object[] {((QxDataRecordField)value).FieldName,
                                                                                                                     ((QxDataRecordField)value).DataType,
                                                                                                                     ((QxDataRecordField)value).KeyField}, true));
                }
                else
                {
                    return (new InstanceDescriptor(typeof(QxDataRecordField).GetConstructor(new Type[]{typeof(string),
                                                                                                       typeof(Centaur.Data.DataType),
                                                                                                       typeof(bool),
                                                                                                       typeof(int),
                                                                                                       typeof(bool)}),
                                                                                                       new object[] {((QxDataRecordField)value).FieldName,
                                                                                                                     ((QxDataRecordField)value).DataType,
                                                                                                                     ((QxDataRecordField)value).KeyField,
                                                                                                                     ((QxDataRecordField)value).Size,
                                                                                                                     ((QxDataRecordField)value).SizeStrict}, true));
                }
            }
            return base.ConvertTo(context, info, value, destType);
        }
    }





	/// <summary>
	/// Presents one field's value as a bindable property whose name and type come from the field.
	/// </summary>
	public class QxDataRecordPropertyDescriptor : PropertyDescriptor
	{
        readonly private QxDataRecordField _Field;
        readonly private Type _ValueType;

        /// <summary>
        /// The value cannot be reset and is never written to designer code.
        /// </summary>
        public override bool CanResetValue(object aComponent)
        {
            return false;
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public override void ResetValue(object aComponent)
        {
            return;
        }

        public override bool ShouldSerializeValue(object aComponent)
        {
            return false;
        }

        /// <summary>
        /// Off only while SetValue is assigning, so the field's change callback does not raise a
        /// second notification.
        /// </summary>
        private bool _TrigerDoValueChangedEnabled = true;
        public QxDataRecordPropertyDescriptor(QxDataRecordField aField, Type aValueType, string aWrapName)
			: base(aWrapName, null)
		{
            _Field = aField;
            _ValueType = aValueType;
		}

		public override Type ComponentType
		{
			get
			{
                return (_Field.GetType());
			}
		}

		public override Type PropertyType
		{
			get
			{
                return (_ValueType);
			}
		}

		public override object GetValue(object component)
		{
            return (_Field.Value);
		}

		public override void SetValue(object component, object value)
		{
            _TrigerDoValueChangedEnabled = false;
            try
            {
                // This assignment triggers DoValueChanged through the field's Value setter; the
                // flag set above makes that call do nothing.
                _Field.Value = value;
            }
            finally
            {
                _TrigerDoValueChangedEnabled = true;
            }
            // Raised once, after the assignment, with the component that the binding code passed
            // in.
            OnValueChanged(component, EventArgs.Empty);
		}

        internal void DoValueChanged()
        {
            if (_TrigerDoValueChangedEnabled)
            {
                // Changes made directly on the field report the owning list as the component,
                // which is null for a field not yet in a list.
                object queryObj = _Field.FieldsList;
                OnValueChanged(queryObj, EventArgs.Empty);
            }
        }
	}
}
