/*
 * Subclass of EditSelectItemOfTypeTree that adds no members or behaviour.
 */
using EasyWeb.Client.Components.Edits;

namespace EasyWeb.Client.Standard.EwSysItem
{
  public class FieldEditEwSysItemSelect : EditSelectItemOfTypeTree
  {
    public FieldEditEwSysItemSelect()
    {
    }
  }
}
