/*
 * Supplies default behaviour for component editors. Most factory and menu members return null or
 * do nothing; the float commands and the choice of editor controls are implemented here.
 * PopupBuildMenuFloatProperty adds menu items whose command strings are exactly the ones
 * DoCommandAction recognises, so choosing one of those items sets the component's Float.
 * CreateComponentEditorControls picks one standard control from whether the component is inplace
 * and from InplaceStyle, and overrides of the protected overload can append more controls to the
 * same list.
 */
using System.Collections.Generic;
using System.Drawing;
using EasyWeb.Client.EwComponents.Editors;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.EwComponents
{
  public class EwComponentEditorBase : IEwComponentEditor
  {
    /// <summary>
    /// Icon starts null and CanEditByEditorControl starts false, while CanDeleteByUser defaults to
    /// true through its field initializer.
    /// </summary>
    public EwComponentEditorBase()
    {
      Icon = null;
      CanEditByEditorControl = false;
    }

    #region IEwComponentEditor Members

    public virtual IEwComponentListRow CreateListRow()
    {
      return null;
    }

    public virtual EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
    {
      return null;
    }

    public virtual void PopupBuildMenu(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler)
    {
    }

    /// <summary>
    /// Recognises only the three float command strings added by PopupBuildMenuFloatProperty.
    /// Returning false for any other command tells the caller it was not handled, so an override
    /// can call this and then try its own commands.
    /// </summary>
    public virtual bool DoCommandAction(EwComponentData aComponentData, string aCommand)
    {
      switch (aCommand)
      {
        case "float_left":
          aComponentData.Float = EwComponentFloat.Left;
          return true;

        case "float_right":
          aComponentData.Float = EwComponentFloat.Right;
          return true;

        case "float_none":
          aComponentData.Float = EwComponentFloat.None;
          return true;
      }
      return false;//cannot handle this command
    }

    /// <summary>
    /// Items are added in the order none, left, right, and each carries the command string matched
    /// in DoCommandAction.
    /// </summary>
    protected void PopupBuildMenuFloatProperty(EwComponentData aComponentData, PopupMenuItems aMenuItems, OnPopupItemActionHandler aCallActionHandler)
    {
      //add the commands for float left, right, none
      aMenuItems.CreateItem(Resources.EwComponentEditorBase_PopupBuildMenuFloatProperty_FloatNone, 
        aCallActionHandler, "float_none");
      aMenuItems.CreateItem(Resources.EwComponentEditorBase_PopupBuildMenuFloatProperty_FloatLeft, 
        aCallActionHandler, "float_left");
      aMenuItems.CreateItem(Resources.EwComponentEditorBase_PopupBuildMenuFloatProperty_FloatRight, 
        aCallActionHandler, "float_right");
    }

    public bool CanEditByEditorControl { get; protected set; }

    private bool _CanDeleteByUser = true;
    public bool CanDeleteByUser
    {
      get
      {
        return _CanDeleteByUser;
      }
      protected set
      {
        _CanDeleteByUser = value;
      }
    }

    public Image Icon { get; protected set; }

    private EwComponentEditorFlags _Flags;
    public EwComponentEditorFlags Flags
    {
      get { return _Flags; }
      set { _Flags = value; }
    }


    #endregion

    #region Implementation of IEwComponentEditor

    private EwComponentInplaceStyle _InplaceStyle;
    public EwComponentInplaceStyle InplaceStyle
    {
      get { return _InplaceStyle; }
      set { _InplaceStyle = value; }
    }

    public virtual EwComponentData CreateNewDefaultInstance(bool aInplace)
    {
      return null;
    }

    /// <summary>
    /// Collects the controls through the protected overload into a list and returns them as an
    /// array, so overrides only need to append to the list.
    /// </summary>
    public virtual IEwComponentEditorControl[] CreateComponentEditorControls(EwComponentData aComponentData)
    {
      List<IEwComponentEditorControl> editorControls = new List<IEwComponentEditorControl>();
      CreateComponentEditorControls(aComponentData, editorControls);
      return editorControls.ToArray();
    }

    /// <summary>
    /// For example, an inplace component with InplaceStyle Inline gets an EwComponentEditorInline,
    /// and an inplace component with any other style gets an EwComponentEditorBlock. A non-inplace
    /// component gets an EwComponentEditorInContainer.
    /// </summary>
    protected virtual void CreateComponentEditorControls(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)
    {
      if (aComponentData.IsInplaceComponent)
      {
        if (this.InplaceStyle == EwComponentInplaceStyle.Inline)
          aEditorControls.Add(new EwComponentEditorInline());
        else
          aEditorControls.Add(new EwComponentEditorBlock());
      }
      else
      {
        aEditorControls.Add(new EwComponentEditorInContainer());
      }
    }

    #endregion
  }
}
