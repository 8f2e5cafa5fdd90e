/*
 * Holds an ordered list of sort keys and stores it as XML. SetOrderBy replaces the whole list and
 * Add appends to it; string forms are parsed through OrderByConditionField. SaveToXml and
 * LoadFromXml write and read one "Item" child per key, with FieldName and Order attributes,
 * keeping list order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Zenrilin.Xml;

namespace Centaur.Data
{
  #region OrderByConditions

  public class OrderByConditions : IEnumerable<OrderByConditionField>
  {
    private readonly List<OrderByConditionField> _OrderBy = new List<OrderByConditionField>();
    public void Clear()
    {
      _OrderBy.Clear();
    }

    public int Count
    {
      get
      {
        return _OrderBy.Count;
      }
    }

    public void SetOrderBy(OrderByConditionField[] orderByFields)
    {
      _OrderBy.Clear();
      _OrderBy.AddRange(orderByFields);
    }

    public void SetOrderBy(string[] orderByFields)
    {
      _OrderBy.Clear();
      _OrderBy.AddRange(orderByFields.Select(s => new OrderByConditionField(s)));
    }

    public void Add(OrderByConditionField orderByCondition)
    {
      _OrderBy.Add(orderByCondition);
    }

    public void Add(string orderByField)
    {
      _OrderBy.Add(new OrderByConditionField(orderByField));
    }
    public void Add(string fieldName, OrderByConditionDirection order)
    {
      _OrderBy.Add(new OrderByConditionField(fieldName, order));
    }

    public IEnumerator<OrderByConditionField> GetEnumerator()
    {
      return _OrderBy.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    /// <summary>
    /// Only appends Item elements. Children already in definitionXml stay, so saving twice into the
    /// same element doubles the items.
    /// </summary>
    public void SaveToXml(XElement definitionXml)
    {
      foreach(var orderByCondition in _OrderBy)
      {
        var orderByItemXml = new XElement("Item");
        orderByItemXml.SetAttributeValue("FieldName",orderByCondition.FieldName);
        orderByItemXml.SetAttributeEnum("Order",orderByCondition.Order);
        definitionXml.Add(orderByItemXml);
      }
    }

    /// <summary>
    /// Clears first, so the result holds exactly the Item children read, in document order. An
    /// element with no Item children leaves the list empty.
    /// </summary>
    public void LoadFromXml(XElement definitionXml)
    {
      _OrderBy.Clear();
      foreach(var itemXml in definitionXml.Elements("Item"))
      {
        var fieldName = itemXml.GetAttribute("FieldName", false);
        var order = itemXml.GetAttributeEnum<OrderByConditionDirection>("Order");
        _OrderBy.Add(new OrderByConditionField(fieldName,order));
      }
    }
  }

  #endregion
}
