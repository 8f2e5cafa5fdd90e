/*
 * Edits a component's one stored item reference. LoadFromData copies the EwItem attribute of the
 * Properties element in the component's XML into the item picker. SaveToData writes the picker's
 * value back to that attribute.
 */
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Xml.XPath;
using EasyWeb.Client.EwComponents;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Xml;
using EasyWeb.Interfaces.EwComponents;

namespace EasyWeb.Client.Standard.EwComponents.EwItemComponent
{
    public partial class EwItemComponentEditorControl : UserControl, IEwComponentEditorControl
    {
        public EwItemComponentEditorControl()
        {
            InitializeComponent();
        }

        public void LoadFromData(EwComponentData aData)
        {
            // If there is no Properties element, the picker keeps whatever selection it already
            // had.
            XElement XProperties = aData.XData.XPathSelectElement("Properties");

            // XProperties
            //   |
            //   ---- EwItem
            if (XProperties != null)
            {
                Guid? EwItem;
                // Any failure in reading or parsing the attribute is caught, so a missing or
                // malformed value clears the picker instead of aborting the load.
                try
                {
                    EwItem = new Guid(XProperties.GetAttribute("EwItem", false));
                }
                catch
                {
                    EwItem = null;
                }

                editSelectProjectItem1.SelectedValue = EwItem;
            }
        }

        public void SaveToData(EwComponentData aData)
        {
            XElement XProperties = aData.XData.XPathSelectElement("Properties");
            if (XProperties == null)
            {
                // Creating the element here gives the attribute below a parent. A null selection
                // is written as an empty string, which LoadFromData reads back as null.
                XProperties = new XElement("Properties");
                aData.XData.Add(XProperties);
            }

            // XProperties
            //   |
            //   ---- EwItem
            XProperties.SetAttributeValue("EwItem", Convert.ToString(editSelectProjectItem1.SelectedValue));
        }

        public event DataChangedHandler OnDataChanged;
        /// <summary>
        /// Raises OnDataChanged, with this control as the sender, only when a handler is attached.
        /// </summary>
        protected void DoDataChanged()
        {
            if (OnDataChanged != null)
            {
                OnDataChanged(this);
            }
        }
   }
}
