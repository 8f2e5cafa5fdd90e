// Stand-in for the DevExpress WinForms suite: RepositoryItemPopupContainerEdit, the settings of an editor whose drop-down shows a panel.
using System.ComponentModel;
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public override string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        [DefaultValue(null)]
        public PopupContainerControl PopupControl { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemPopupContainerEdit source = item as RepositoryItemPopupContainerEdit;
            if (source != null) PopupControl = source.PopupControl;
        }
    }
}
