/*
 * Edits components whose ComponentType is "StaticContent" and whose data holds a single "Content"
 * element of text. CreateComponentData builds new data with that element empty, and
 * CreateNewDefaultInstance returns that data. CreateWysiwygPreview reads the element back as
 * preview content. Editing adds StaticContentEditorControl after the base editor controls.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Client.EwComponents;
using EasyWeb.Client.Standard.Editors;
using EasyWeb.Client.Standard.Properties;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Standard.EwComponents.StaticContent
{
  public class StaticContentEditor : EwComponentEditorBase
  {

    #region Public

    public StaticContentEditor()
    {
      CanEditByEditorControl = true;
      Icon = HtmlComponent.Instance.Icon;
      Flags = EwComponentEditorFlags.NotUsingFunctionality;
    }

    public override EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
    {
      // XPathSelectElement returns the first child named "Content", or null when there is none.
      var lContentElement = aComponentData.XData.XPathSelectElement("Content");
      var lEwComponentPreview = new EwComponentPreviewData();
      if (lContentElement != null)
      {
        lEwComponentPreview.Content = lContentElement.Value;
      }
      else
      {
        // When "Content" is missing, the preview carries only this error text and no Content.
        lEwComponentPreview.ErrorText = Resources.StaticContentEditor_CreateWysiwygPreview_ErrorText;
      }
      return lEwComponentPreview;
    }

    public override void PopupBuildMenu(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler)
    {
      // The context menu gets only the float-property items built by the base class.
      base.PopupBuildMenuFloatProperty(aComponentData, aMenuItems, aCallActionHandler);
    }
    #endregion // Public

    #region Protected

    protected override void CreateComponentEditorControls(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)
    {
      base.CreateComponentEditorControls(aComponentData, aEditorControls);
      aEditorControls.Add(new StaticContentEditorControl());
    }

    public override EwComponentData CreateNewDefaultInstance(bool aInplace)
    {
      // aInplace is ignored, so both modes produce the same empty-content data.
      return CreateComponentData(null);
    }

    #endregion // Protected

    #region Static
    /// <summary>
    /// aGuidItem is not read, so any value, including null, gives identical data.
    /// </summary>
    public static EwComponentData CreateComponentData(System.Guid? aGuidItem)
    {
      var lComponentData = new EwComponentData { ComponentType = "StaticContent" };
      lComponentData.XData.Add(new XElement("Content", ""));
      return lComponentData;
    }
    #endregion // Static
  }
}
