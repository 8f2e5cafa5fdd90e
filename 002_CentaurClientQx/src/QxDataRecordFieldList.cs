/*
 * Holds the fields of one QxDataRecord as a typed list and exposes them to data binding as if they
 * were properties of a single object. Adding a field stamps this list onto the field, and name
 * lookups ignore case. The ICustomTypeDescriptor part reports each field's PropertyDescriptor as a
 * property, hiding fields typed DBNull or byte array. GetElementType follows a chain of accessors
 * down to a nested item type, and SetFields replaces the whole content in one call.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace Centaur.Client.Qx
{
	[Serializable]
	public class QxDataRecordFieldList: CollectionBase, ICustomTypeDescriptor, INotifyPropertyChanged
	{
		private readonly QxDataRecordTypeDescriptorCollection _QxDataRecordTypeDescriptorCollection;
		private readonly QxDataRecord _QxDataRecord;

		public QxDataRecordFieldList(QxDataRecord aDataRecord)
		{
			_QxDataRecord = aDataRecord;

			_QxDataRecordTypeDescriptorCollection = new QxDataRecordTypeDescriptorCollection(this);
		}

		#region [Funts & props]

		internal QxDataRecordTypeDescriptorCollection QxDataRecordTypeDescriptorCollection
		{
			get { return (_QxDataRecordTypeDescriptorCollection); }
		}

		public QxDataRecord QxDataRecord
		{
			get { return (_QxDataRecord); }
		}

		public virtual QxDataRecordField this[Int32 index]
		{
			get { return (QxDataRecordField) (this.List[index]); }
		}

		public virtual Int32 Add(QxDataRecordField aField)
		{
			// The field gets its back-reference before it is stored, so it can reach this list
			// and, through it, the record.
			aField.FieldsList = this;
			return (base.List.Add(aField));
		}

		public virtual void AddRange(QxDataRecordField[] values)
		{
			if (values == null)
			{
				throw new ArgumentNullException("values");
			}

			// A null array throws, and an empty array adds nothing; each item then goes through
			// Add, including any override of it.
			foreach (QxDataRecordField lField in values)
			{
				lField.FieldsList = this;
				this.Add(lField);
			}
		}

		/// <summary>
		/// Unlike FindByName, a missing name throws CentaurClientException instead of returning
		/// null.
		/// </summary>
		public QxDataRecordField ByName(string aFieldName)
		{
			QxDataRecordField lField = FindByName(aFieldName);
			if (lField == null)
			{
				throw new CentaurClientException("Field with name " + aFieldName + " not found");
			}
			return (lField);
		}

		/// <summary>
		/// Linear scan with an ordinal, case-insensitive comparison, so "ID" matches "id"; with
		/// duplicate names the earliest added field wins, and no match gives null.
		/// </summary>
		public QxDataRecordField FindByName(string aFieldName)
		{
			foreach (QxDataRecordField lField in List)
			{
				if (string.Compare(lField.FieldName, aFieldName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return (lField);
				}
			}
			return (null);
		}
		#endregion

		#region ICustomTypeDescriptor Members
		AttributeCollection ICustomTypeDescriptor.GetAttributes()
		{
			// Default behavior.
			return new AttributeCollection(null);
		}

		string ICustomTypeDescriptor.GetClassName()
		{
			// Default behavior.
			return null;
		}

		string ICustomTypeDescriptor.GetComponentName()
		{
			// Default behavior.
			return null;
		}

		TypeConverter ICustomTypeDescriptor.GetConverter()
		{
			// Default behavior.
			return null;
		}

		EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
		{
			// Default behavior.
			return null;
		}

		PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
		{
			// Default behavior.
			return null;
		}

		object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
		{
			// Default behavior.
			return null;
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
		{
			// Default behavior.
			return new EventDescriptorCollection(null);
		}

		EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
		{
			// Default behavior.
			return new EventDescriptorCollection(null);
		}

		object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
		{
			// Descriptors read their values from this list, not from a separate component.
			return this;
		}

		/// <summary>
		/// For accessors [A, B], this finds the field whose descriptor is named A and takes its
		/// ComponentType. It then looks up property B on that type, followed by that property
		/// type's Item indexer, and returns the indexer's type. It returns null when no field is
		/// named A or any lookup fails. An empty array fails at index 0.
		/// </summary>
		public Type GetElementType(PropertyDescriptor[] listAccessors)
		{
			PropertyDescriptor[] propDesc = listAccessors;
			PropertyDescriptor first = propDesc[0];


			foreach (Object lField in List)
			{
				QxDataRecordPropertyDescriptor propDescriptor = ((QxDataRecordField) lField).PropertyDescriptor;
				if (propDescriptor.Name == first.Name)
				{
					if (listAccessors.Length == 1)
					{
						return propDescriptor.ComponentType;
					}
					else
					{
						Type currType = propDescriptor.ComponentType;
						for (int i = 1; i < listAccessors.Length; ++i)
						{
							PropertyInfo info = currType.GetProperty(listAccessors[i].Name);
							if (info == null)
							{
								return null;
							}
							info = info.PropertyType.GetProperty("Item");
							if (info == null)
							{
								return null;
							}
							currType = info.PropertyType;
						}
						return currType;
					}
				}
			}
			return null;
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
		{
			return ((ICustomTypeDescriptor) this).GetProperties(null);
		}

		PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
		{
			// The attributes argument is ignored; a record with fields Name (string) and Photo
			// (byte[]) exposes only Name, in list order.
			ArrayList properties = new ArrayList();

			foreach (Object lField in List)
			{
				PropertyDescriptor propDescriptor = ((QxDataRecordField) lField).PropertyDescriptor;
				if (propDescriptor.PropertyType != typeof (DBNull)
					&& propDescriptor.PropertyType != typeof (System.Byte[]))
				{
					properties.Add(propDescriptor);
				}
			}

			PropertyDescriptor[] propArray = new PropertyDescriptor[properties.Count];
			properties.CopyTo(propArray);

			return (new PropertyDescriptorCollection(propArray));
		}
		#endregion

		#region INotifyPropertyChanged Members
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		public void NotifyPropertyChanged(string info)
		{
			// Nothing is raised when no handler is attached; the sender is this list.
			if (PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
		#endregion

		internal void SetFields(QxDataRecordField[] newFields)
		{
			// Clearing first keeps old fields from lingering; a null array still leaves the list
			// empty, because AddRange throws after the clear.
			Clear();
			AddRange(newFields);
		}
	}
}
