/*
 * Keeps a list of per-field validation results, each with a field name, a status and a message,
 * and answers queries over it. Items come from XML made of validation/item elements with field,
 * status and message attributes, or are added directly. ValidationInfoChanged is raised after each
 * change. In queries, an empty field name means all fields, and field names match with case
 * ignored.
 */
namespace Centaur.Client.ValidationInfo
{
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Text;
 using System.Xml.Linq;
 using Zenrilin.Xml;

 /// <summary>
 ///  Contains a collection of validation infos and provides an implementation of IValidationInfoProvider interface.
 /// </summary>
 public class ValidationInfoContainer : IValidationInfoProvider
 {
  private readonly List<Item> _Items = new List<Item>();

  public void SetValidationDataXml(string aValidationDataXml)
  {
   // Replaces the whole list. Blank or whitespace-only XML just clears it, and items whose field
   // attribute is empty are dropped. Parsing happens after the clear, so a malformed document
   // throws with the list already empty and no change event raised.
   _Items.Clear();
   if (aValidationDataXml.Trim() != string.Empty)
   {
    var itms = new List<Item>();
    XDocument xDoc = XDocument.Parse(aValidationDataXml);
    foreach (XElement e in xDoc.Elements("validation").Elements("item"))
    {
     var itm = new Item(e);
     if (itm.FieldName != String.Empty)
     {
      itms.Add(itm);
     }
    }
    _Items.AddRange(itms);
   }
   DoValidationInfoChanged();
  }

  public void AddItem(Item aItem)
  {
   _Items.Add(aItem);
   DoValidationInfoChanged();
  }

  public void AddItem(string aFieldName, ValidationStatus aStatus, string aMessage)
  {
   _Items.Add(new Item(aFieldName, aStatus, aMessage));
   DoValidationInfoChanged();
  }

  public void AddItems(Item[] aItems)
  {
   _Items.AddRange(aItems);
   DoValidationInfoChanged();
  }

  public void Clear()
  {
   _Items.Clear();
   DoValidationInfoChanged();
  }

  public void ClearField(string aFieldName)
  {
   // Matches are collected first and removed afterwards, because removing from a List<T> while
   // enumerating it throws.
   var a = new System.Collections.ArrayList();
   foreach (Item itm in _Items)
   {
    if (String.Compare(itm.FieldName, aFieldName, StringComparison.OrdinalIgnoreCase) == 0)
    {
     a.Add(itm);
    }
   }
   foreach (Item itm in a)
   {
    _Items.Remove(itm);
   }
   DoValidationInfoChanged();
  }

  public Item[] ValidationGetAllItems()
  {
   return _Items.ToArray();
  }

  public string[] ValidationGetFieldsWithMessage()
  {
   // Returns distinct field names with case ignored, keeping the first spelling seen. For example,
   // fields "Name", "name" and "Age" give two entries. Every field that has any item is listed.
   Dictionary<string, bool> ht = new Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);
   foreach (Item itm in _Items)
   {
    if (!ht.ContainsKey(itm.FieldName))
    {
     ht.Add(itm.FieldName, true);
    }
   }
   string[] r = new string[ht.Keys.Count];
   ht.Keys.CopyTo(r, 0);
   return r;
  }

  public string ValidationGetMessage(string aFieldName)
  {
   StringBuilder sb = new StringBuilder();
   bool first = true;
   foreach (Item itm in _Items)
   {
    // Joins the messages of the matching items with line breaks, in list order. When nothing
    // matches, the result is an empty string.
    if (aFieldName == string.Empty ||
     String.Compare(itm.FieldName, aFieldName, StringComparison.OrdinalIgnoreCase) == 0)
    {
     if (!first) { sb.AppendLine(); }
     sb.Append(itm.Message);
     first = false;
    }
   }
   return sb.ToString();
  }

  public ValidationStatus ValidationGetStatus(string aFieldName)
  {
   ValidationStatus r = ValidationStatus.Ok;
   foreach (Item itm in _Items)
   {
    if (aFieldName == string.Empty ||
     String.Compare(itm.FieldName, aFieldName, StringComparison.OrdinalIgnoreCase) == 0)
    {
     // Keeps the highest ValidationStatus value among the matching items. When nothing matches,
     // the result stays Ok.
     if (itm.Status > r)
     {
      r = itm.Status;
     }
    }
   }
   return r;
  }

  public string ValidationGetMessage()
  {
   return ValidationGetMessage(string.Empty);
  }

  public ValidationStatus ValidationGetStatus()
  {
   return ValidationGetStatus(string.Empty);
  }

  public void ValidationClear()
  {
   _Items.Clear();
   DoValidationInfoChanged();
  }

  public event ValidationInfoChangedHandler ValidationInfoChanged;

  private void DoValidationInfoChanged()
  {
   if (ValidationInfoChanged != null)
    ValidationInfoChanged();
  }

  #region " class Item "

  public class Item
  {
   public Item(string aFieldName, ValidationStatus aStatus, string aMessage)
   {
    FieldName = aFieldName;
    Status = aStatus;
    Message = aMessage;
   }

   /// <summary>
   /// Reads the field, status and message attributes. Status text goes through ParseStatus, so
   /// anything other than warn or warning becomes Error.
   /// </summary>
   public Item(XElement aElement)
   {
    FieldName = aElement.GetAttribute("field");
    Status = ValidationInfoUtils.ParseStatus(aElement.GetAttribute("status"));
    Message = aElement.GetAttribute("message");
   }

   public string FieldName { get; private set; }
   public string Message { get; private set; }
   public ValidationStatus Status { get; private set; }
  }

  #endregion
 }
}
