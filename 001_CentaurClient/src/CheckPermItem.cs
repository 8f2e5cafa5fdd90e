/*
 * A single named permission expression with its last check result, plus a type converter that lets
 * the Windows Forms designer serialize an item as a call to its two-string constructor. Names stay
 * unique, case ignored, within the owning collection. Renames go through CanSetName, and joining a
 * collection renames a clashing item through GetNewName.
 */
namespace Centaur.Client
{
 using System;
 using System.ComponentModel;
 using System.ComponentModel.Design.Serialization;
 using System.Globalization;
 using System.Reflection;

 [TypeConverter(typeof (CheckPermItemConverter))]
 public class CheckPermItem
 {
  private CheckPermItems _Collection;
  private bool _Trust = true;
  private string _Name = "PermItem";
  private string _PermExpression = "";

  public CheckPermItem() { }

  public CheckPermItem(string name, string permExpression)
  {
   _Name = name;
   _PermExpression = permExpression;
  }

  [Category("Centaur perm item")]
  [DefaultValue("PermItem")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public string Name
  {
   get { return _Name; }
   set
   {
    // The item must already belong to a collection. CanSetName returns an empty string only when
    // no other item uses the name, case ignored.
    string s = _Collection.CanSetName(this, value);
    if (s == String.Empty)
    {
     _Name = value;
    }
    else
    {
     throw new CentaurClientException("Can't rename: " + s);
    }
   }
  }

  [Category("Centaur perm item")]
  [DefaultValue("")]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
  public string PermExpression
  {
   get { return _PermExpression; }
   set { _PermExpression = value; }
  }

  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public bool Trust
  {
   get { return _Trust; }
   set { _Trust = value; }
  }

  internal CheckPermItems Collection
  {
   get { return _Collection; }
   set
   {
    _Collection = value;
    // OnInsert runs before the item is in the list, so CanSetName reports a mismatch and
    // GetNewName is always consulted here. GetNewName keeps the name when it is unused. For
    // example, adding a second "PermItem" turns it into "PermItem_1".
    if (_Collection != null && _Collection.CanSetName(this, _Name) != String.Empty)
    {
     _Name = _Collection.GetNewName(_Name);
    }
   }
  }
 }

 internal class CheckPermItemConverter : ExpandableObjectConverter
 {
  public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
  {
   if (destType == typeof (InstanceDescriptor))
   {
    return true;
   }
   return base.CanConvertTo(context, destType);
  }

  public override object ConvertTo(ITypeDescriptorContext context, CultureInfo info, object value, Type destType)
  {
   if (destType == typeof (InstanceDescriptor))
   {
    // The true flag marks the descriptor complete, so the designer emits only new
    // CheckPermItem(name, expression), and Trust is not written.
    return new InstanceDescriptor(typeof (CheckPermItem).GetConstructor(new[] {typeof (string), typeof (string)}), new object[] {((CheckPermItem) value).Name, ((CheckPermItem) value).PermExpression}, true);
   }
   return base.ConvertTo(context, info, value, destType);
  }
 }
}
