// Stand-in for the DevExpress WinForms suite: BarManagerCategoryCollection, the item categories of a BarManager.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraBars
{
    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories)
        {
            foreach (BarManagerCategory category in categories)
                if (category != null) Add(category);
        }

        /// <summary>The category with the Guid, null when none.</summary>
        public BarManagerCategory this[Guid guid]
        {
            get
            {
                foreach (BarManagerCategory category in this)
                    if (category.Guid == guid) return category;
                return null;
            }
        }

        /// <summary>The category with the name, null when none.</summary>
        public BarManagerCategory this[string name]
        {
            get
            {
                foreach (BarManagerCategory category in this)
                    if (category.Name == name) return category;
                return null;
            }
        }
    }
}
