using Tortadex.Application.DetailEditors;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// Event args to create custom update behaviour/logic when a row in table is updated.
    /// </summary>
    public class TableViewCustomUpdateBehaviourEventArgs : TableViewManagerEventArgs
    {
        /// <summary>
        /// Args raised when a row is updated through a detail editor, carrying the editor and the
        /// update details for custom handling.
        /// </summary>
        public TableViewCustomUpdateBehaviourEventArgs(TableViewManagerBase sender, DetailEditorInfo detailEditor, DataClassItemUpdatedEventArgs updatedEventArgs)
            : base(sender)
        {
            Handled = false;
            DetailEditor = detailEditor;
            UpdatedEventArgs = updatedEventArgs;
        }

        public DetailEditorInfo DetailEditor { get; protected set; }
        public DataClassItemUpdatedEventArgs UpdatedEventArgs { get; protected set; }

        /// <summary>
        /// Can be setted to true by the function that handle the event to prevent application of default update.
        /// This property is only significant if update type of <see cref="UpdatedEventArgs"/> parameter is <see cref="DataClassItemUpdateType.Deleted"/>.
        /// </summary>
        public bool Handled { get; set; }
    }
}
