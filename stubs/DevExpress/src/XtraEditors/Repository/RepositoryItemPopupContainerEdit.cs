// Stand-in for the DevExpress WinForms suite: RepositoryItemPopupContainerEdit, the settings of an editor whose drop-down shows a panel.
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public RepositoryItemPopupContainerEdit()
        {
            ShowPopupCloseButton = true;
        }

        public override string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        [DefaultValue(null)]
        public PopupContainerControl PopupControl { get; set; }

        /// <summary>Whether the drop-down shows a close button under the panel.</summary>
        [DefaultValue(true)]
        public bool ShowPopupCloseButton { get; set; }

        /// <summary>Raised when the drop-down closes, for the value it gives the editor.</summary>
        public event QueryResultValueEventHandler QueryResultValue;

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemPopupContainerEdit source = item as RepositoryItemPopupContainerEdit;
            if (source == null) return;
            PopupControl = source.PopupControl;
            ShowPopupCloseButton = source.ShowPopupCloseButton;
        }

        internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            if (QueryResultValue != null) QueryResultValue(sender, e);
        }
    }
}
