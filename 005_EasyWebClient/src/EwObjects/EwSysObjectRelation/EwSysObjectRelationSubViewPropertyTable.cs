/*
 * Defines a column-settings struct and a property table that exposes the Identifier and CommonTags
 * values as property specs and copies them to and from a relation sub-view config. The constructor
 * subscribes to SetValue and writes defaults; Initialize then builds the specs and writes defaults
 * again, with an optional identifier postfix. Every value set raises PropertiesChanged, except
 * while the suppression counter is above zero, as it is during LoadFromConfigItem.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

using Zenrilin.PropertyBag;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.EwObjects.EwSysObjectRelation
{
    public struct RelationCustomGridColumnsProperties
    {
        public string FieldName { get; set; }
        public Type FieldDataType { get; set; }
        public string Caption { get; set; }

        public int Width { get; set; }
        public int VisibleIndex { get; set; }
        public HorzAlignment? HAlignment { get; set; }

        public RelationCustomGridColumnsProperties(string fieldName, string caption, Type fieldDataType = null,
            int width = 75, int visibleIndex = 0, HorzAlignment? hAlignment = null)
        {
            FieldName = fieldName;
            Caption = caption;
            FieldDataType = fieldDataType;
            Width = width;
            // A visibleIndex of 0, which is also the default, is replaced by 2000, so an explicit
            // 0 cannot be told apart from an unset index. For example, 0 becomes 2000 and 3 stays
            // 3.
            VisibleIndex = visibleIndex == 0 ? 2000 : visibleIndex;
            HAlignment = hAlignment;
        }
    }

    /// <summary>
    /// ВАЖНО. 
    /// 1. Конструктор по умолчанию вызывает метод .ResetToDefaults(). Помните, что в производном классе 
    ///    конструктор базового класса вызывается первым.
    ///    При этом вызывается виртуальный метод .ResetToDefaults(), который может быть переопределён
    ///    в производном классе!
    /// </summary>
    public class EwSysObjectRelationSubViewPropertyTable : PropertyTable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EwSysObjectRelationSubViewPropertyTable()
        {
            // Инициализация по умолчанию.
            SetValue += new PropertySpecEventHandler(OnSetValue);
            ResetToDefaults(null);
        }

        /// <summary>
        /// This is a nesting counter rather than a flag. Each suppressing block increments it and
        /// then decrements it, so notifications resume only after every nested block has ended.
        /// </summary>
        protected virtual int DisableChangeTrigger { get; set; }

        protected virtual void OnSetValue(object sender, PropertySpecEventArgs e)
        {
            if (DisableChangeTrigger == 0)
            {
                DoPropertiesChanged();
            }
        }

        public event EventHandler PropertiesChanged;

        protected void DoPropertiesChanged()
        {
            if (this.PropertiesChanged != null)
            {
                PropertiesChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// The specs must be created before the defaults are written over them. The postfix is
        /// appended to the default identifier.
        /// </summary>
        public void Initialize(string idPostfix = null)
        {
            // Создаём свойства и назначаем значения по умолчанию.
            CreateProperties();
            ResetToDefaults(idPostfix);
        }

        public virtual void CreateProperties()
        {
            PropertyInfo[] propertiesArray = this.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public);
            AddProperty(propertiesArray, new PropertySpec("Identifier", typeof(string), Resources.PropertyTable_Group_BasicProperties, Resources.PropertyTable_Identifier_Description, "")
            {
                DisplayName = Resources.CommonString_Indentifier
            });
            AddProperty(propertiesArray, new PropertySpec("CommonTags", typeof(string), "", "", "")
            {
                DisplayName = Resources.CommonTags_Caption
            });
        }

        protected void AddProperty(PropertyInfo[] props, PropertySpec pspc)
        {
            // SingleOrDefault throws if two public properties share the spec's name. It returns
            // null when no CLR property matches, and then no required marker is added.
            PropertyInfo pi = props.SingleOrDefault(p => p.Name == pspc.Name);
            if (pi != null && pi.GetCustomAttribute(typeof(RequiredAttribute)) != null)
            {   // Свойство Required (обязательное для заполнения).
                // For example, a spec on a [Required] property displayed as "Identifier" becomes
                // "Identifier *".
                pspc.DisplayName += " *";
            }
            this.Properties.Add(pspc);
        }

        public virtual void LoadFromConfigItem(EwSysObjectRelationSubViewControlConfig config)
        {
            // This keeps the two assignments below from raising PropertiesChanged. The finally
            // block restores the counter even if an assignment throws.
            DisableChangeTrigger++;
            try
            {
                this["Identifier"] = config.Identifier;
                this["CommonTags"] = config.CommonTags;
            }
            finally
            {
                DisableChangeTrigger--;
            }
        }

        public virtual void SaveToConfigItem(EwSysObjectRelationSubViewControlConfig aConfigItem)
        {
            // Convert.ToString turns a null value into an empty string, so the config never
            // receives null here.
            aConfigItem.Identifier = Convert.ToString(this["Identifier"]);
            aConfigItem.CommonTags = Convert.ToString(this["CommonTags"]);
        }

        protected virtual string DefaultIdentifier
        {
            get
            {
                return EwSysObjectRelationSubViewControlConfig.RelationTypeIdentifierDefault;
            }
        }

        /// <summary>
        /// Установка значений по умолчанию.
        /// </summary>
        protected virtual void ResetToDefaults(string idPostfix = null)
        {
            // Установка значений полей по умолчанию
            string defaultIdentifier = DefaultIdentifier;
            // A null or blank override falls back to the config default. Otherwise the value is
            // trimmed, so " Rel " with postfix "_2" gives "Rel_2".
            defaultIdentifier = string.IsNullOrWhiteSpace(defaultIdentifier) ? EwSysObjectRelationSubViewControlConfig.RelationTypeIdentifierDefault : defaultIdentifier.Trim();
            if (!string.IsNullOrEmpty(idPostfix))
            {
                defaultIdentifier += idPostfix;
            }
            this["Identifier"] = defaultIdentifier;

            this["CommonTags"] = string.Empty;
        }
    }
}
