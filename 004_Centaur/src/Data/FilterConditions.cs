/*
 * Builds a tree of filter conditions and stores it as XML. Each FilterConditions node holds a list
 * of leaf items and a list of nested groups, combined by its Operator. The leaf items are
 * FilterConditionItem, which compares a field with a value by a condition type, and
 * FilterConditionItemFulltext. SaveToXml writes items as "Condition" elements and groups as nested
 * "ConditionsGroup" elements, and FilterConditionItem puts its value into a shared Params
 * collection under a generated name. LoadFromXml reverses this, so it needs the same Params that
 * was filled while saving. Extension helpers turn short text operators into condition types and
 * condition types into SQL comparison operators.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using JetBrains.Annotations;
using Zenrilin.Xml;

namespace Centaur.Data
{
    #region FilterConditionItem
    /// <summary>
    /// Leaf condition that compares the field named by ObjectName with Value using Condition.
    /// SkipNull and SkipAllways decide, through SkipThisCondition, whether the item is left out.
    /// </summary>
    public class FilterConditionItem : FilterConditionItemBase
    {
        /// <summary>
        /// Rebuilds an item from XML written by SaveToXml. If an attribute is missing, SkipNull
        /// becomes true and SkipAllways false. For conditions that take a value, the named entry in
        /// valueParams must exist, or a CentaurException is thrown.
        /// </summary>
        public FilterConditionItem(XElement definitionXml, Params valueParams) : base(definitionXml, valueParams)
        {
            Condition = definitionXml.GetAttributeEnum<FilterConditionType>("Condition");
            DataType = definitionXml.GetAttributeEnum<DataType>("DataType");
            SkipNull = definitionXml.GetAttributeBooleanNullable("SkipNull") ?? true;
            SkipAllways = definitionXml.GetAttributeBooleanNullable("SkipAllways") ?? false;

            // IsNull and IsNotNull compare against nothing, so no ValueParam is read for them.
            if (Condition != FilterConditionType.IsNull && Condition != FilterConditionType.IsNotNull)
            {
                var valueParamName = definitionXml.GetAttribute("ValueParam", false);
                var param = valueParams.ByName(valueParamName);
                if (param == null)
                    throw new CentaurException(String.Format("Can't find value param with name '{0}'!", valueParamName));
                Value = param.Value;
            }
        }

        /// <summary>
        /// Value is not set here; the AddItem and InsertItem helpers assign it after construction.
        /// </summary>
        public FilterConditionItem(string aName, DataType aDataType, FilterConditionType aConditionType = FilterConditionType.Equal)
            : base(aName, aDataType)
        {
            Condition = aConditionType;
            SkipNull = true;
            SkipAllways = false;
        }

        /// <summary>
        /// Only the skip-on-null flag is chosen here, and SkipAllways keeps the bool default of
        /// false.
        /// </summary>
        public FilterConditionItem(string aName, DataType aDataType, bool aSkipNull)
            : base(aName, aDataType)
        {
            Condition = FilterConditionType.Equal;
            SkipNull = aSkipNull;
        }

        public FilterConditionType Condition { get; set; }

        public bool SkipNull { get; set; }

        public bool SkipAllways { get; set; }

        public override bool SkipThisCondition
        {
            // Example: with SkipNull true and IsNull true the item is skipped. With SkipAllways
            // true it is skipped whatever its value.
            get { return (SkipAllways || (SkipNull && IsNull)); }
        }

        /// <summary>
        /// For conditions that take a value, Value is appended to valueParams and its generated
        /// name is stored in ValueParam, which the XML constructor later uses to look it up.
        /// </summary>
        public override void SaveToXml(XElement definitionXml, Params valueParams)
        {
            base.SaveToXml(definitionXml, valueParams);

            definitionXml.SetAttributeEnum("Condition", Condition);
            definitionXml.SetAttributeEnum("DataType", DataType);
            definitionXml.SetAttributeBoolean("SkipNull", SkipNull);
            definitionXml.SetAttributeBoolean("SkipAllways", SkipAllways);

            if (Condition != FilterConditionType.IsNull && Condition != FilterConditionType.IsNotNull)
            {
                // The number follows the current count. For example, with two params already
                // present the name is "fval_3", so each saved item in a sequence gets the next
                // number.
                string valueParamName = "fval_" + (valueParams.Count + 1).ToString();
                valueParams.Add(valueParamName, DataType, Value);
                definitionXml.SetAttributeValue("ValueParam", valueParamName);
            }
        }

        public override string ToString()
        {
            // Example output: "((String)Price) Greater 10". A null value prints as "[null]".
            return string.Format("(({0}){1}) {2} {3}", DataType, ObjectName, Condition, Value ?? "[null]");
        }
    }
    #endregion

    #region FilterConditionItemFulltext
    /// <summary>
    /// Full-text search condition that has an empty field name and a String data type. Fields
    /// defaults to "*" when none is given.
    /// </summary>
    public sealed class FilterConditionItemFulltext : FilterConditionItemBase
    {
        public FilterConditionItemFulltext(string aValue, string aFields = null)
            : base(string.Empty, DataType.String)
        {
            Value = aValue;
            Fields = aFields ?? "*";
        }

        /// <summary>
        /// Used by FilterConditions.LoadFromXml; only the field name is saved for this condition.
        /// </summary>
        public FilterConditionItemFulltext(XElement definitionXml, Params valueParams) : base(definitionXml, valueParams)
        {
            // Fields is not read from the XML here, so every loaded full-text item gets "*".
            DataType = DataType.String;
            Fields = "*";
        }

        public string Fields { get; set; }
    }
    #endregion
    #region FilterConditions
    /// <summary>
    /// One node of the condition tree: items and child groups joined by Operator. Groups are
    /// further FilterConditions nodes, so the tree can nest to any depth.
    /// </summary>
    public class FilterConditions
    {
        private FilterConditionLogic _Operator;
        private readonly List<FilterConditionItemBase> _Items = new List<FilterConditionItemBase>();
        private readonly List<FilterConditions> _Groups = new List<FilterConditions>();

        public FilterConditions()
        {
        }

        public FilterConditions(FilterConditionLogic aOperator)
        {
            _Operator = aOperator;
        }

        public FilterConditionLogic Operator
        {
            get { return _Operator; }
            set { _Operator = value; }
        }

        /// <summary>
        /// Operator is left unchanged. LoadFromXml calls this first and then sets Operator itself.
        /// </summary>
        public void Clear()
        {
            _Items.Clear();
            _Groups.Clear();
        }

        public IEnumerable<FilterConditionItemBase> Items
        {
            get { return _Items; }
        }

        public IEnumerable<FilterConditions> Groups
        {
            get { return _Groups; }
        }

        public void Add(FilterConditionItemBase aConditionItem)
        {
            _Items.Add(aConditionItem);
        }

        /// <summary>
        /// aValue must not be null, because its runtime type chooses the DataType. For a null
        /// value, use the overload that takes a DataType.
        /// </summary>
        public FilterConditionItem AddItem(string aFieldName, object aValue)
        {
            DataType dataType = DataTypeUtils.SystemDataTypeToDataType(aValue.GetType());
            return AddItem(aFieldName, dataType, aValue);
        }

        public FilterConditionItem AddItem(string aFieldName, FilterConditionType aCondition, object aValue)
        {
            DataType dataType = DataTypeUtils.SystemDataTypeToDataType(aValue.GetType());
            return AddItem(aFieldName, aCondition, dataType, aValue);
        }

        /// <summary>
        /// The item keeps the Equal condition that the constructor uses by default.
        /// </summary>
        public FilterConditionItem AddItem(string aFieldName, DataType aDataType, object aValue)
        {
            var aItem = new FilterConditionItem(aFieldName, aDataType);
            aItem.Value = aValue;
            _Items.Add(aItem);
            return aItem;
        }

        public FilterConditionItem AddItem(string aFieldName, FilterConditionType aCondition, DataType aDataType, object aValue)
        {
            var aItem = new FilterConditionItem(aFieldName, aDataType);
            aItem.Value = aValue;
            aItem.Condition = aCondition;
            _Items.Add(aItem);
            return aItem;
        }

        /// <summary>
        /// The index applies only to the item list. Groups are kept apart and are always saved
        /// after all items.
        /// </summary>
        public void Insert(int index, FilterConditionItemBase aConditionItem)
        {
            _Items.Insert(index, aConditionItem);
        }

        public FilterConditionItem InsertItem(int index, string fieldName, object value)
        {
            return InsertItem(index, fieldName, DataTypeUtils.SystemDataTypeToDataType(value.GetType()), value);
        }

        public FilterConditionItem InsertItem(int index, string fieldName, FilterConditionType condition, object value)
        {
            return InsertItem(index, fieldName, condition, DataTypeUtils.SystemDataTypeToDataType(value.GetType()), value);
        }

        public FilterConditionItem InsertItem(int index, string fieldName, DataType dataType, object value)
        {
            var item = new FilterConditionItem(fieldName, dataType) { Value = value };
            Insert(index, item);
            return item;
        }

        public FilterConditionItem InsertItem(int index, string fieldName, FilterConditionType condition, DataType dataType, object value)
        {
            var item = new FilterConditionItem(fieldName, dataType) { Value = value, Condition = condition };
            Insert(index, item);
            return item;
        }

        public void RemoveItem(FilterConditionItemBase item)
        {
            _Items.Remove(item);
        }

        /// <summary>
        /// Removes every item whose FieldName matches. With recursive set, it also removes them
        /// from all nested groups; groups that become empty are not removed.
        /// </summary>
        public void RemoveItems(string fieldName, bool recursive)
        {
            _Items.RemoveAll(it => it.FieldName == fieldName);

            if (recursive)
                _Groups.ForEach(gr => gr.RemoveItems(fieldName, true));
        }

        /// <summary>
        /// Returns this parent node for chaining, whereas CreateGroup returns the new child.
        /// </summary>
        public FilterConditions AddGroup(FilterConditions aConditions)
        {
            _Groups.Add(aConditions);
            return this;
        }

        public FilterConditions InsertGroup(int index, FilterConditions aConditions)
        {
            _Groups.Insert(index, aConditions);
            return this;
        }

        public FilterConditions CreateGroup(FilterConditionLogic aOperator)
        {
            FilterConditions aConditions = new FilterConditions(aOperator);
            _Groups.Add(aConditions);
            return aConditions;
        }

        public FilterConditions CreateGroup(int index, FilterConditionLogic aOperator)
        {
            FilterConditions aConditions = new FilterConditions(aOperator);
            _Groups.Insert(index, aConditions);
            return aConditions;
        }

        /// <summary>
        /// Avoids a needless nesting level. An And node asked for And returns itself; asked for Or,
        /// it creates and returns an Or child.
        /// </summary>
        public FilterConditions CreateGroupIfRequired(FilterConditionLogic aOperator)
        {
            if (aOperator == Operator)
                return this;
            return CreateGroup(aOperator);
        }

        public void RemoveGroup(FilterConditions group)
        {
            _Groups.Remove(group);
        }

        #region SaveToXml, LoadFromXml
        /// <summary>
        /// The Operator attribute is written only when it is not And, which matches the And default
        /// used by LoadFromXml. All items are written before all groups.
        /// </summary>
        public void SaveToXml(XElement definitionXml, Params valueParams)
        {
            if (Operator != FilterConditionLogic.And)
                definitionXml.SetAttributeEnum("Operator", Operator);

            foreach (var aItem in _Items)
            {
                var conditionXml = new XElement("Condition");
                // The value is "Fulltext" or null. A null value makes XElement leave the attribute
                // out, so plain items carry no Type.
                conditionXml.SetAttributeValue("Type", GetConditionTypeName(aItem.GetType()));
                aItem.SaveToXml(conditionXml, valueParams);
                definitionXml.Add(conditionXml);
            }

            foreach (var aGroup in _Groups)
            {
                var groupXml = new XElement("ConditionsGroup");
                aGroup.SaveToXml(groupXml, valueParams);
                definitionXml.Add(groupXml);
            }
        }

        /// <summary>
        /// Clears first, so loading into a used node replaces its content. Each Condition element
        /// is built by reflection through a (XElement, Params) constructor, which every item type
        /// therefore needs.
        /// </summary>
        public void LoadFromXml(XElement definitionXml, Params valueParams)
        {
            Clear();

            Operator = definitionXml.GetAttributeEnum<FilterConditionLogic>("Operator", FilterConditionLogic.And);

            foreach (var conditionXml in definitionXml.Elements("Condition"))
            {
                // Any Type other than "Fulltext" falls back to FilterConditionItem.
                var conditionItem = (FilterConditionItemBase)Activator.CreateInstance(GetConditionTypeFromName(conditionXml.GetAttribute("Type", false)), conditionXml, valueParams);
                _Items.Add(conditionItem);
            }

            foreach (var groupXml in definitionXml.Elements("ConditionsGroup"))
            {
                FilterConditions group = new FilterConditions();
                group.LoadFromXml(groupXml, valueParams);
                _Groups.Add(group);
            }
        }

        /// <summary>
        /// Must stay in step with GetConditionTypeFromName; a type with no name here returns null.
        /// </summary>
        public string GetConditionTypeName(Type conditionItemType)
        {
            if (conditionItemType == typeof(FilterConditionItemFulltext))
                return "Fulltext";
            else
                return null;
        }

        public Type GetConditionTypeFromName(string conditionItemTypeName)
        {
            if (conditionItemTypeName == "Fulltext")
                return typeof(FilterConditionItemFulltext);
            else
                return typeof(FilterConditionItem);
        }
        #endregion
    }

    public static class FilterConditionTypeExtensions
    {
        /// <summary>
        /// Null or empty text gives Equal. Matching ignores case, so "GTE" gives GreaterOrEqual.
        /// Any other text, such as "eq", throws NotSupportedException.
        /// </summary>
        public static FilterConditionType GetFilterConditionFromStringOp([CanBeNull] string conditionOp)
        {
            if (String.IsNullOrEmpty(conditionOp))
                return FilterConditionType.Equal;
            switch (conditionOp.ToLower())
            {
                case "ne": return FilterConditionType.NotEqual;
                case "gt": return FilterConditionType.Greater;
                case "gte": return FilterConditionType.GreaterOrEqual;
                case "lt": return FilterConditionType.Less;
                case "lte": return FilterConditionType.LessOrEqual;
                default: throw new NotSupportedException();
            }
        }

        [NotNull]
        public static string GetOperatorSqlFromFilterCondition(FilterConditionType filterConditionType)
        {
            // Only the six comparison types have an SQL form. Others, such as IsNull, throw, so
            // callers must handle them separately.
            switch (filterConditionType)
            {
                case FilterConditionType.Equal: return "=";
                case FilterConditionType.NotEqual: return "!=";
                case FilterConditionType.Greater: return ">";
                case FilterConditionType.GreaterOrEqual: return ">=";
                case FilterConditionType.Less: return "<";
                case FilterConditionType.LessOrEqual: return "<=";
                default: throw new NotSupportedException();
            }
        }
    }
    #endregion
}
