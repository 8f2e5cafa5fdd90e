/*
 * Holds an ordered, observable list of field configurations and raises one event whenever any
 * property of a listed field is set. Adding a field to the list hooks its SetValue event and
 * removing it unhooks it, so change notifications follow list membership. Fields get their
 * position when added, and IterateByIndexPos yields the enabled ones in that order. The list can
 * be written to and read from a CustomFieldsConfiguration, with items matched to fields by name
 * regardless of case.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using EasyWeb.Interfaces.Configuration;
using Zenrilin.PropertyBag;
using Zenrilin;
using EasyWeb.Interfaces.Configuration.CustomFields;

namespace EasyWeb.Client.Components.CustomFields
{
    public class CustomFieldsConfig : IEnumerable<FieldConfigBase>
    {
        private readonly ObservableList<FieldConfigBase> _Fields;

        #region init

        public CustomFieldsConfig()
        {
            _Fields = new ObservableList<FieldConfigBase>();
            _Fields.ListChanged += FieldsListChanged;
        }

        /// <summary>
        /// Casts each added or removed item to PropertyBag, so every item placed in the list must
        /// be one or the cast throws.
        /// </summary>
        private void FieldsListChanged(object source, ObservableList<FieldConfigBase>.ListChangedEventArgs e)
        {
            // prenastaveni event handleru, abych mohy reagovat na jakekoli property grida pri jeho zmene a prenastavit fierldy
            if (e.ChangeType == ObservableListChangeType.Add)
            {
                ((PropertyBag) e.Item).SetValue += ItemSetValue;
            }
            if (e.ChangeType == ObservableListChangeType.Remove)
            {
                ((PropertyBag) e.Item).SetValue -= ItemSetValue;
            }
        }

        private void ItemSetValue(object sender, PropertySpecEventArgs e)
        {
            // The sender is passed on as FieldConfigBase, so a sender of any other type reaches
            // subscribers as null.
            DoCustomFieldsConfigFieldChanged(sender as FieldConfigBase, e.Property.Name);
        }

        public void AddField(FieldConfigBase aFieldConfig)
        {
            aFieldConfig.Init();
            _Fields.Add(aFieldConfig);
            // Set after the add, so positions start at 1: the third field added gets PosIndex 3
            // and the same DefaultPosIndex.
            aFieldConfig.PosIndex = _Fields.Count;
            aFieldConfig.DefaultPosIndex = aFieldConfig.PosIndex;
        }

        #endregion

        public IEnumerable<FieldConfigBase> IterateByIndexPos
        {
            get
            {
                // Disabled fields are left out, and fields with equal PosIndex keep their list
                // order because LINQ orderby is stable.
                var i = (from @field in _Fields where @field.Enabled orderby @field.PosIndex select @field);
                foreach (var @field in i)
                {
                    yield return @field;
                }
            }
        }

        #region load/save to configuration object

        public CustomFieldsConfiguration SaveToConfigurationObject()
        {
            var result = new CustomFieldsConfiguration();
            foreach (var field in _Fields)
            {
                if (field != null)
                {
                    // A field is saved if it is enabled now or by default, so a field disabled
                    // both ways is dropped from the result.
                    if (field.Enabled || field.DefaultEnabled)
                    {
                        var i = new CustomFieldConfigItem();
                        field.SaveToConfigItem(i);
                        result.Items.Add(i);
                    }
                }
            }
            return result;
        }

        public void CreateByConfigurationObject(CustomFieldsConfiguration aCustomFieldsConfiguration)
        {
            if (aCustomFieldsConfiguration == null)
            {
                return;
            }
            foreach (var field in _Fields)
            {
                if (field != null)
                {
                    
                    // Matches by field name ignoring case, and SingleOrDefault throws if two items
                    // match the same field. Items with no matching field are ignored, and fields
                    // without an item keep their current values.
                    var i = aCustomFieldsConfiguration.Items.SingleOrDefault(it => StringComparer.OrdinalIgnoreCase.Compare(field.FieldName, it.FieldName) == 0);
                    if (i != null)
                    {
                        field.LoadFromConfigItem(i);
                    }
                }
            }
        }

        public CustomFieldsConfiguration DataAsConfigurationObject
        {
            get
            {
                // Builds a new configuration object on each read.
                return SaveToConfigurationObject();
            }
            set
            {
                CreateByConfigurationObject(value);
            }
        }

        #endregion

        #region events

        public event CustomFieldsConfigFieldChangedHandler CustomFieldsConfigFieldChanged;

        protected void DoCustomFieldsConfigFieldChanged(FieldConfigBase aFields, string aPropertyName)
        {
            if (CustomFieldsConfigFieldChanged != null)
            {
                CustomFieldsConfigFieldChanged(aFields, aPropertyName);
            }
        }


        #endregion

        #region IEnumerable<FieldConfigBase> Members

        public IEnumerator<FieldConfigBase> GetEnumerator()
        {
            return _Fields.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _Fields.GetEnumerator();
        }

        #endregion

        public void ResetToDefault()
        {
            foreach (var c in _Fields)
            {
               c.ResetToDefault();
            }
        }

        /// <summary>
        /// Only fields that T's parameterless constructor has already added receive values, because
        /// CreateByConfigurationObject never adds fields; a null configuration returns T as
        /// constructed.
        /// </summary>
        public static CustomFieldsConfig ToCustomFieldsConfig<T>(CustomFieldsConfiguration customFieldsConfiguration) where T : CustomFieldsConfig, new()
        {
            var result = new T();
            result.CreateByConfigurationObject(customFieldsConfiguration);
            return result;
        }

    }
}
