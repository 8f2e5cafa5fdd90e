/*
 * Edits a gallery component's settings, which live in a "Gallery" child element of the component's
 * XML data as two attributes: a project item id and a template name. LoadFromData fills the two
 * selector controls from that element, and SaveToData writes their values back, creating the
 * element first if it is absent. Hosts subscribe to OnDataChanged, which DoDataChanged raises.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;


namespace EasyWeb.Client.Standard.EwComponents.Gallery
{
   public partial class EwGalleryEditorControl : UserControl, IEwComponentEditorControl
   {

      public EwGalleryEditorControl()
      {
         InitializeComponent();
      }

      #region IEwComponentEditorControl Members
      public void LoadFromData(EwComponentData aData)
      {
         XElement galleryData = aData.XData.XPathSelectElement("Gallery");
         if (galleryData != null)
         {
            Guid? guidItemId = null;
            try
            {
               // A missing, empty or malformed id makes the Guid constructor throw, and the catch
               // turns that into no selection rather than a failed load.
               guidItemId = new Guid(galleryData.GetAttribute("EwItemId", false));
            }
            catch
            {
               guidItemId = null;
            }

            editSelectProjectItem1.SelectedValue = guidItemId;            
            editSelectControlTemplateGallery.EditValue = galleryData.GetAttribute("TemplateName", false);
         }
      }

      public void SaveToData( EwComponentData aData)
      {
         XElement galleryData = aData.XData.XPathSelectElement("Gallery");
         if( galleryData == null )
         {
            galleryData = new XElement( "Gallery" );
            aData.XData.Add(galleryData);
         }
         // Convert.ToString turns a null selection into an empty string, so a cleared item is
         // saved as EwItemId="", which LoadFromData later reads back as null.
         galleryData.SetAttributeValue("EwItemId", Convert.ToString(editSelectProjectItem1.SelectedValue));
         galleryData.SetAttributeValue("TemplateName", Convert.ToString(editSelectControlTemplateGallery.EditValue));
      }
      #endregion

      #region DataChangedEvent
      public event DataChangedHandler OnDataChanged;
      protected void DoDataChanged()
      {
         if (this.OnDataChanged != null)
            this.OnDataChanged((IEwComponentEditorControl)this);
      }
      #endregion
   }
}
