using System;

namespace EasyWeb.Client.SubViews
{
    /// <summary>
    /// Asks for the header title of a selected-context sub-view host: the handler reads the selected
    /// object identifiers and sets Title; a Title left null means the host's own text.
    /// </summary>
    public class SelectedContextSubViewHostHeaderGetTextEventArgs : EventArgs
    {
        public SelectedContextSubViewHostHeaderGetTextEventArgs(string[] selectedObjects)
        {
            SelectedObjects = selectedObjects;
        }

        /// <summary>
        /// EasyWeb object identifiers of the selection (may be null or empty).
        /// </summary>
        public string[] SelectedObjects { get; private set; }

        public string Title { get; set; }
    }
}
