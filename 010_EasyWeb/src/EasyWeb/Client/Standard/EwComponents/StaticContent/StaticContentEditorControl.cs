/*
 * Edits a static content component whose HTML lives as the text of a "Content" child element of
 * the component's XML data. LoadFromData copies that text into the HTML editor and leaves the
 * editor untouched when the element is missing; SaveToData creates the element when needed and
 * stores the editor's save form.
 */
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.EwComponents.StaticContent
{
  public partial class StaticContentEditorControl : UserControl, IEwComponentEditorControl
  {
    public StaticContentEditorControl()
    {
      InitializeComponent();
    }


    #region IEwComponentEditorControl Members
    public void LoadFromData( EwComponentData aData)
    {
       XElement StaticContent = aData.XData.XPathSelectElement("Content");
       if (StaticContent != null)
          htmlEditor.Content = StaticContent.Value;
   }

   public void SaveToData(EwComponentData aData)
   {
      XElement StaticContent = aData.XData.XPathSelectElement("Content");
      if (StaticContent == null)
      {
          StaticContent = new XElement("Content");
          aData.XData.Add(StaticContent);
      }
      // SetValue replaces whatever the element held, so repeated saves overwrite rather than
      // append, and the HTML is stored as escaped text, not as child elements.
      StaticContent.SetValue(htmlEditor.GetContentForSave());
  }

    #endregion

    #region DataChangedEvent
    public event DataChangedHandler OnDataChanged;
    protected void DoDataChanged()
    {
      if( this.OnDataChanged != null )
        this.OnDataChanged( (IEwComponentEditorControl) this );
    } 
    #endregion
  }
}
