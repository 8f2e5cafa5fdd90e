// Stand-in for the DevExpress WinForms suite: ComponentEditorContainer, a component that holds the editors (repository items) of the items it manages.
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Container
{
    /// <summary>
    /// RepositoryItems are the editors its items (e.g. the edit items of a bar manager) use;
    /// ExternalRepository is a shared store they may use as well.
    /// </summary>
    public class ComponentEditorContainer : Component
    {
        readonly RepositoryItemCollection _RepositoryItems = new RepositoryItemCollection();

        public ComponentEditorContainer()
        {
        }

        public ComponentEditorContainer(IContainer container)
            : this()
        {
            if (container != null) container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCollection RepositoryItems
        {
            get { return _RepositoryItems; }
        }

        [DefaultValue(null)]
        public EditorsRepositoryBase ExternalRepository { get; set; }

        /// <summary>The editor of the given name, from RepositoryItems first, then ExternalRepository.</summary>
        public RepositoryItem FindRepositoryItem(string name)
        {
            RepositoryItem item = _RepositoryItems[name];
            if (item == null && ExternalRepository != null) item = ExternalRepository.Items[name];
            return item;
        }
    }
}
