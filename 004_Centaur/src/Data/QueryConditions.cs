/*
 * Holds a query definition (filter, ordering, selected fields, Take/Skip paging and distinct/count
 * flags) and stores it in or restores it from an XML element. Parameter values pass through a
 * Params collection to the filter and field parts. SaveToXml writes Filter and OrderBy child
 * elements, a Fields element and attributes, and LoadFromXml reads the same names back. ToString
 * renders a readable SQL-like text for display.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using JetBrains.Annotations;
using Zenrilin.Xml;

namespace Centaur.Data {
    public class QueryConditions : IQueryConditionsFragment, IQueryConditions {
        private const string cFieldsName = "Fields";
        private const string cFieldName = "Field";

        private const string cTakeName = "Take";
        private const string cSkipName = "Skip";
        private const string cDistinctName = "Distinct";
        private const string cSelectCountName = "SelectCount";

        /// <summary>
        /// The three part collections are created once and never replaced; the properties hand out
        /// these same instances for callers to fill.
        /// </summary>
        [NotNull]
        private readonly FilterConditions _Filter = new FilterConditions();
        [NotNull]
        private readonly OrderByConditions _OrderBy = new OrderByConditions();
        [NotNull]
        private readonly QueryFieldInfos _Fields = new QueryFieldInfos();

        public FilterConditions Filter {
            get { return _Filter; }
        }

        public OrderByConditions OrderBy {
            get { return _OrderBy; }
        }

        public QueryFieldInfos Fields {
            get { return _Fields; }
        }

        /// <summary>
        /// Overwrites the Filter and OrderBy children of definitionXml in place, creating them if
        /// they are missing, so other content of the element survives.
        /// </summary>
        public virtual void SaveToXml(XElement definitionXml, Params valueParams) {
            XElement filterXml = definitionXml.PathForceElement("Filter");
            filterXml.RemoveAll();
            _Filter.SaveToXml(filterXml, valueParams);

            XElement orderbyXml = definitionXml.PathForceElement("OrderBy");
            orderbyXml.RemoveAll();
            _OrderBy.SaveToXml(orderbyXml);

            // Attributes are written only for non-default values, and setting null removes an
            // attribute, so no stale value is left behind. For example, Take null and Skip 0 leave
            // neither attribute, and LoadFromXml reads that back as null and 0.
            if (Take != null) {
                definitionXml.SetAttributeInt32(cTakeName, Take.Value);
            } else {
                definitionXml.SetAttributeValue(cTakeName, null);
            }
            if (Skip != 0) {
                definitionXml.SetAttributeInt32(cSkipName, Skip);
            } else {
                definitionXml.SetAttributeValue(cSkipName, null);
            }
            if (Distinct) {
                definitionXml.SetAttributeBoolean(cDistinctName, true);
            } else {
                definitionXml.SetAttributeValue(cDistinctName, null);
            }
            if (SelectCount) {
                definitionXml.SetAttributeBoolean(cSelectCountName, true);
            } else {
                definitionXml.SetAttributeValue(cSelectCountName, null);
            }

            // Any earlier Fields elements are removed before a new one is appended, so saving
            // repeatedly into the same element keeps only the current field list.
            definitionXml.Elements(cFieldsName).Remove();
            // With no fields nothing is written, which LoadFromXml reads back as an empty field
            // list.
            if (_Fields.Count > 0) {
                XElement fieldsXml = new XElement(cFieldsName);
                definitionXml.Add(fieldsXml);
                foreach (QueryFieldInfo field in _Fields) {
                    XElement fieldXml = new XElement(cFieldName);
                    field.SaveToXml(fieldXml, valueParams);
                    fieldsXml.Add(fieldXml);
                }
            }
        }

        /// <summary>
        /// Filter and OrderBy are loaded only when their elements exist; otherwise their current
        /// content is kept. Fields is always cleared, and Take, Skip, Distinct and SelectCount are
        /// always reset from attributes or from their defaults.
        /// </summary>
        public virtual void LoadFromXml(XElement definitionXml, Params valueParams) {
            XElement filterXml = definitionXml.Element("Filter");
            if (filterXml != null) {
                _Filter.LoadFromXml(filterXml, valueParams);
            }

            XElement orderbyXml = definitionXml.Element("OrderBy");
            if (orderbyXml != null) {
                _OrderBy.LoadFromXml(orderbyXml);
            }

            Take = definitionXml.GetAttributeInt32Nullable(cTakeName);
            Skip = definitionXml.GetAttributeInt32(cSkipName, 0);
            Distinct = definitionXml.GetAttributeBoolean(cDistinctName, false);
            SelectCount = definitionXml.GetAttributeBoolean(cSelectCountName, false);

            _Fields.Clear();
            XElement fieldsXml = definitionXml.Element(cFieldsName);
            if (fieldsXml != null) {
                // Every child of Fields is read as a field, whatever its element name.
                foreach (XElement fieldXml in fieldsXml.Elements()) {
                    _Fields.Add(new QueryFieldInfo(fieldXml, valueParams));
                }
            }
        }

        public int? Take { get; set; }
        public int Skip { get; set; }
        public bool Distinct { get; set; }
        public bool SelectCount { get; set; }

        /// <summary>
        /// Builds display text, not executable SQL: '{DataTable}' stands literally for the table
        /// name, '*' appears when no fields are selected, and the where and order by parts are
        /// added only when present.
        /// </summary>
        public override string ToString() {
            string fieldsStr = _Fields.Count == 0 ? "*" : String.Join(", ", Fields.Select(field => field.ToString()).ToArray());
            string selectStr = String.Format("select {0} from {1}", fieldsStr, "{DataTable}");

            if (Filter.Items.Any() || Filter.Groups.Any()) {
                // The lambda is declared before it is assigned so that it can call itself for
                // nested groups; each level joins its items, then its groups, with its own
                // Operator.
                Func<FilterConditions, string> filterToString = null;
                filterToString = filter => {
                    IEnumerable<string> filterItems = filter.Items.Cast<FilterConditionItem>().Select(item=>item.ToString());
                    IEnumerable<string> groupItems = filter.Groups.Select(filterToString);
                    return String.Join(String.Format(" {0} ", filter.Operator), filterItems.Concat(groupItems).ToArray());
                };
                selectStr += String.Format(" where {0}", filterToString(Filter));
            }
            if (OrderBy.Count > 0) {
                selectStr += " order by " + String.Join(", ", OrderBy.Select(ord => String.Format("{0} {1}", ord.FieldName, ord.Order)).ToArray());
            }

            return selectStr;
        }
    }
}
