/*
 * Exposes a QxDataRecordFieldList to data binding through ITypedList: the collection holds that
 * one field list as its only item, and binding asks it for property descriptors and list names.
 * Without accessors, the field list's own custom properties are returned. With accessors, the
 * field list resolves the element type, and that type's reflected properties are used instead.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Centaur.Client.Qx;

public class QxDataRecordTypeDescriptorCollection : CollectionBase, ITypedList
{
    private readonly QxDataRecordFieldList _ListItem;

    public QxDataRecordTypeDescriptorCollection(QxDataRecordFieldList aItem)
    {
        _ListItem = aItem;
        List.Add(aItem);
    }

    string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
    {
        if (listAccessors == null || listAccessors.Length == 0)
        {
            return "SUX";
        }

        System.Type elementType = _ListItem.GetElementType(listAccessors);
        if (elementType == null)
        {
            return "";
        }

        return listAccessors[listAccessors.Length - 1].Name;
    }

    PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
    {
        if (listAccessors == null || listAccessors.Length == 0)
        {
            return ((ICustomTypeDescriptor)_ListItem).GetProperties();
        }

        System.Type elementType = _ListItem.GetElementType(listAccessors);
        if (elementType == null)
        {
            return new PropertyDescriptorCollection(null);
        }

        return TypeDescriptor.GetProperties(elementType);
    }
}
