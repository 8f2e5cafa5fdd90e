using System;
using System.Collections;

namespace EasyWeb.Client
{
    /// <summary>
    /// Orders item types by ItemPriority (lower first), and types of equal priority by their
    /// description, as the "create new item" menus list them.
    /// </summary>
    public class IItemEditorTypeComparerPriority : IComparer
    {
        public int Compare(object x, object y)
        {
            var typeX = (IItemEditorType)x;
            var typeY = (IItemEditorType)y;
            int result = typeX.ItemPriority.CompareTo(typeY.ItemPriority);
            if (result == 0)
                result = string.Compare(typeX.ItemTypeDescription, typeY.ItemTypeDescription, StringComparison.CurrentCultureIgnoreCase);
            return result;
        }
    }

    /// <summary>
    /// Orders item types by their description, ignoring case.
    /// </summary>
    public class IItemEditorTypeComparerDescription : IComparer
    {
        public int Compare(object x, object y)
        {
            return string.Compare(((IItemEditorType)x).ItemTypeDescription, ((IItemEditorType)y).ItemTypeDescription, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
