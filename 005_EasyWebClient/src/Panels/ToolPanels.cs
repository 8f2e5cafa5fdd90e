/*
 * Keeps the tool panels that were added, in insertion order, and finds them by name.
 */
using System;
using System.Collections.Generic;

namespace EasyWeb.Client.Panels
{
    /// <summary>Collection of panels inserted to tool panel container PanelsContainer </summary>
    public class ToolPanels
    {
        #region Internal data

        private readonly List<ToolPanelBase> _Panels = new List<ToolPanelBase>();

        #endregion // Internal data

        #region Public

        public ToolPanelBase PanelByName(string aPanelName)
        {
            foreach (ToolPanelBase item in _Panels)
            {
                // The name match is ordinal and ignores case, and the first match in insertion
                // order is returned; if none matches, the method returns null.
                if (StringComparer.OrdinalIgnoreCase.Compare(aPanelName, item.PanelName) == 0)
                {
                    return item;
                }
            }

            return null;
        }

        public void AddPanel(ToolPanelBase aPanel)
        {
            // Duplicate names are not rejected, so a later panel with the same name is never
            // returned by PanelByName.
            _Panels.Add(aPanel);
        } 

        #endregion // Public
    }
}
