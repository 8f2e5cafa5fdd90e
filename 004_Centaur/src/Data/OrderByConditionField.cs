/*
 * Represents one sort key as a field name plus a direction, and converts it to and from text such
 * as "Name" or "Name desc". The string constructor goes through ParseFromString, and ToString
 * writes the same form back, so the two round-trip. Equality and hashing both use the name and the
 * direction.
 */
using System;
using Zenrilin;

namespace Centaur.Data
{
  public class OrderByConditionField
  {
    #region Construction

    public OrderByConditionField(string orderByField)
    {
      OrderByConditionDirection order;
      string fieldName;
      ParseFromString(orderByField, out fieldName, out order);
      FieldName = fieldName;
      Order     = order;
    }

    public OrderByConditionField(string fieldName, OrderByConditionDirection order)
    {
      if (fieldName==null)
        throw new ArgumentNullException("fieldName");
      FieldName = fieldName;
      Order     = order;
    }

    #endregion

    public string                     FieldName { get; private set; }
    public OrderByConditionDirection  Order     { get; set; }

    public override int GetHashCode()
    {
      return HashCodeHelper.GetHashCode(FieldName, Order);
    }

    public override bool Equals(object obj)
    {
      if (base.Equals(obj))
        return true;
      var other = obj as OrderByConditionField;
      return other != null && other.Order==Order && other.FieldName==FieldName;
    }

    /// <summary>
    /// Splits at the first whitespace character. "Price desc" gives field "Price" and Descending,
    /// and so does "Price DESC " once the tail is trimmed. "Price asc", or any other tail, gives
    /// Ascending. Text with no whitespace becomes the whole field name, ascending, and a null
    /// string throws when Length is read.
    /// </summary>
    public static void ParseFromString(string orderByField, out string fieldName, out OrderByConditionDirection direction)
    {
      for (var i = 0; i < orderByField.Length; i++)
      {
        if (Char.IsWhiteSpace(orderByField[i]))
        {
          fieldName = orderByField.Remove(i);
          var dirName = orderByField.Substring(i).Trim();
          if (StringComparer.OrdinalIgnoreCase.Compare(dirName,@"desc")==0)
            direction = OrderByConditionDirection.Descending;
          else
            direction = OrderByConditionDirection.Ascending;
          return;
        }
      }
      direction = OrderByConditionDirection.Ascending;
      fieldName = orderByField;
    }

    public override string ToString()
    {
      if (Order==OrderByConditionDirection.Descending)
        return FieldName + @" desc";
      return FieldName;
    }

  }

}
