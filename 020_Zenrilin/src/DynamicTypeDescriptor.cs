/*
 * Lets a subclass rename, recategorize, redescribe or lock its properties in a property grid
 * without attributes. The type descriptor wraps every reflected property in a
 * DynamicPropertyDescriptor, whose display members ask the owning object's virtual hooks each time
 * they are read, while values are read and written through the wrapped descriptor. The other
 * ICustomTypeDescriptor members hand straight back to TypeDescriptor.
 */
using System;
using System.ComponentModel;

namespace Zenrilin
{
    public class DynamicTypeDescriptor : ICustomTypeDescriptor
    {
        /// <summary>
        /// Cached wrapper set. The parameterless GetProperties fills it once and reuses it. The
        /// filtered overload builds a separate collection on every call and leaves it untouched.
        /// </summary>
        PropertyDescriptorCollection _DynamicProps = null;
        /// <summary>
        /// Оверрайдом можно задать, какое имя будет у проперти
        /// </summary>
        public virtual string GetPropertyName(string aName)
        {
            return aName;
        }
        /// <summary>
        /// Receives the category the wrapped descriptor reports from its CategoryAttribute, and the
        /// default returns it unchanged.
        /// </summary>
        public virtual string GetPropertyCategory(string aCategory)
        {
            return aCategory;
        }
        /// <summary>
        /// Оверрайдом можно задать, какое будет описание проперти в гриде
        /// </summary>
        public virtual string GetPropertyDescription(string aDescription)
        {
            return aDescription;
        }
        /// <summary>
        /// Receives the member's Name and the wrapped descriptor's own read-only flag, and the
        /// default keeps that flag.
        /// </summary>
        public virtual bool GetPropertyIsReadOnly(string aName, bool aIsReadOnly)
        {
            return aIsReadOnly;
        }
        /// <summary>
        /// Every TypeDescriptor call here passes noCustomTypeDesc as true, so metadata is read from
        /// the type itself; without it TypeDescriptor would call back into this
        /// ICustomTypeDescriptor and recurse.
        /// </summary>
        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection pds = TypeDescriptor.GetProperties(this, attributes, true);
            // A null array yields an empty, writable collection, which the loop then fills.
            PropertyDescriptorCollection filteredProps = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor pd in pds)
            {
                filteredProps.Add(new DynamicPropertyDescriptor(this, pd));
            }
            return filteredProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // Caching the wrappers doesn't freeze what the grid shows, because each wrapper asks
            // the hooks again whenever its display members are read.
            if (_DynamicProps == null)
            {
                PropertyDescriptorCollection pds = TypeDescriptor.GetProperties(this, true);
                _DynamicProps = new PropertyDescriptorCollection(null);
                foreach (PropertyDescriptor pd in pds)
                {
                    _DynamicProps.Add(new DynamicPropertyDescriptor(this, pd));
                }
            }
            return _DynamicProps;
        }

        /// <summary>
        /// Every property, wrapped or not, is reported as owned by this object.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
    }
    /// <summary>
    /// Wraps one reflected property. Value, reset and serialization calls go unchanged to the
    /// wrapped descriptor, while Description, Category, DisplayName and IsReadOnly are routed
    /// through the owning instance's hooks.
    /// </summary>
    public class DynamicPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The object whose hooks are asked; values come from the component argument of each call
        /// instead.
        /// </summary>
        readonly DynamicTypeDescriptor _Instance;
        readonly PropertyDescriptor _BasePropertyDescriptor;
        /// <summary>
        /// Passing the wrapped descriptor to the base copies its name and attributes, which is
        /// where Name, base.Description and base.Category come from.
        /// </summary>
        public DynamicPropertyDescriptor(DynamicTypeDescriptor aInstance, PropertyDescriptor aBasePropertyDescriptor) : base(aBasePropertyDescriptor)
        {
            _Instance = aInstance;
            _BasePropertyDescriptor = aBasePropertyDescriptor;
        }
        public override bool CanResetValue(object component)
        {
            return _BasePropertyDescriptor.CanResetValue(component);
        }

        public override Type ComponentType => _BasePropertyDescriptor.ComponentType;

        public override object GetValue(object component)
        {
            return _BasePropertyDescriptor.GetValue(component);
        }

        /// <summary>
        /// The hook receives the DescriptionAttribute text, so by default the grid shows the
        /// property's own description.
        /// </summary>
        public override string Description => _Instance.GetPropertyDescription(base.Description);

        public override string Category => _Instance.GetPropertyCategory(base.Category);

        /// <summary>
        /// The hook gets the code name, not the wrapped descriptor's display name, so by default
        /// the grid shows the member's Name.
        /// </summary>
        public override string DisplayName => _Instance.GetPropertyName(Name);

        public override bool IsReadOnly => _Instance.GetPropertyIsReadOnly(Name, _BasePropertyDescriptor.IsReadOnly);

        public override Type PropertyType => _BasePropertyDescriptor.PropertyType;

        public override void ResetValue(object component)
        {
            _BasePropertyDescriptor.ResetValue(component);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return _BasePropertyDescriptor.ShouldSerializeValue(component);
        }

        public override void SetValue(object component, object value)
        {
            _BasePropertyDescriptor.SetValue(component, value);
        }
    }
}
