/*
 * Edits an EwComponentData's name, container identifier and position, plus an optional BlockFrame
 * element in its XData. A check button on a standalone bar turns the block frame on or off.
 * UpdateBlockTemplateEnabled grows the control and shows the caption and template editors when the
 * button is down. SaveToData writes the BlockFrame element when the button is down and removes it
 * when the button is up.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EasyWeb.Interfaces.EwComponents;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Zenrilin.Xml;

namespace EasyWeb.Client.EwComponents.Editors
{
  public partial class EwComponentEditorInContainer : Zenrilin.Windows.Forms.RefsUserControl, IEwComponentEditorControl
  {
    public EwComponentEditorInContainer()
    {
      InitializeComponent();

      // Brings the height and editor visibility in line with the button's starting state.
      UpdateBlockTemplateEnabled();
    }

    public void LoadFromData(EwComponentData aData)
    {
      editName.EditValue = aData.Name;
      editContainerIdentifier.EditValue = aData.ContainerIdentifier;
      editPosition.EditValue = aData.Position;

      XElement el = aData.XData.Element("BlockFrame");
      // Without a BlockFrame element, the block editors and the button keep their current values.
      if (el != null)
      {
        editSelectControlTemplateBlock.EditValue = el.GetAttribute("TemplateName"); ;
        editBlockCaption.EditValue = el.GetAttribute("Caption"); ;
        // The comparison ignores case, so the "True" written by SaveToData turns the button on.
        btn_EnableBlockTemplate.Down = StringComparer.OrdinalIgnoreCase.Compare(el.GetAttribute("Enabled"), "true") == 0;
      }
    }

    public void SaveToData(EwComponentData aData)
    {
      // Convert turns a null EditValue into an empty string, or into 0 for the position.
      aData.Name = Convert.ToString(editName.EditValue);
      aData.ContainerIdentifier = Convert.ToString(editContainerIdentifier.EditValue);
      aData.Position = Convert.ToInt32(editPosition.EditValue);

      if (btn_EnableBlockTemplate.Down)
      {
        XElement el = aData.XData.Element("BlockFrame");
        if (el == null)
        {
          el = new XElement("BlockFrame");
          aData.XData.Add(el);
        }
        el.SetAttributeValue("Enabled", btn_EnableBlockTemplate.Down ? "True" : "False");
        el.SetAttributeValue("TemplateName", Convert.ToString(editSelectControlTemplateBlock.EditValue));
        el.SetAttributeValue("Caption", Convert.ToString(editBlockCaption.EditValue));
      }
      else
      {
        // Turning the frame off deletes the whole element, so its caption and template name are
        // not kept.
        XElement el = aData.XData.Element("BlockFrame");
        if (el != null)
          el.Remove();
      }
    }

    public event DataChangedHandler OnDataChanged;
    protected void DoDataChanged()
    {
      if (OnDataChanged != null)
        OnDataChanged(this);
    }

    private void btn_EnableBlockTemplate_DownChanged(object sender, ItemClickEventArgs e)
    {
      UpdateBlockTemplateEnabled();
    }

    private void UpdateBlockTemplateEnabled()
    {
      bool down = btn_EnableBlockTemplate.Down;

      // 52 pixels leaves room for the block caption and template row; 28 shows only the main row.
      if (down)
        Height = 52;
      else
        Height = 28;

      editBlockCaption.Visible = down;
      editSelectControlTemplateBlock.Visible = down;
      labelBlockTemplate.Visible = down;
    }
  }
}
