/*
 * Holds a list of child configuration objects of type T and maps it to and from the child elements
 * of one XML element. On load, the list is emptied and each child element named ItemElementName
 * becomes a new T filled by Deserialize. On save, the result of each item's Serialize is appended
 * in list order. The validity check joins every item's own messages.
 */
namespace EasyWeb.Interfaces.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Zenrilin.Xml;
    using Zenrilin.Utils;
    using Zenrilin;

    public abstract class EwConfigurationCollectionXml<T> : EwConfigurationXml where  T: EwConfigurationXml, new()
    {
        private string _ItemElementName;


        public IList<T> Items { get; private set; }


        /// <summary>
        /// Resolved on first read and then cached: the ElementName of T's
        /// EwConfigurationXmlElementNameAttribute if that is non-null, otherwise T's class name, so
        /// a type Foo without the attribute is read from Foo elements.
        /// </summary>
        public virtual string ItemElementName
        {
            get
            {
                if(_ItemElementName == null)
                {
                    Type lType = typeof (T);
                    EwConfigurationXmlElementNameAttribute lElementNameAttribute = lType.GetCustomAttribute<EwConfigurationXmlElementNameAttribute>();
                    if(lElementNameAttribute != null)
                    {
                        _ItemElementName = lElementNameAttribute.ElementName;
                    }
                    if(_ItemElementName == null)
                    {
                        _ItemElementName = lType.Name;
                    }
                }
                return _ItemElementName;
            }
        }


        protected EwConfigurationCollectionXml()
        {
            Items = new List<T>();
        }


        protected override void SaveToElementCustom(XElement aXElement)
        {
            foreach (T lItem in Items)
            {
                aXElement.Add(lItem.Serialize());
            }
        }


        protected override void LoadFromElementCustom(XElement xElement)
        {
            // Emptied first so that loading again replaces the items instead of adding to them.
            Items.Clear();

            // Child elements with any other name are skipped.
            foreach (XElement lElement in xElement.Elements(ItemElementName))
            {
                T lItem = new T();
                lItem.Deserialize(lElement);
                Items.Add(lItem);
            }
        }


        public override IEnumerable<string> ValidityCheck()
        {
            return Items.SelectMany(o => o.ValidityCheck());
        }

    }
}
