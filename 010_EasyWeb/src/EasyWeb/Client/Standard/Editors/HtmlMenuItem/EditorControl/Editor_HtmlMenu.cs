using System.Windows.Forms;
using EasyWeb.Client.Components.MenuEditor;

namespace EasyWeb.Client.Standard.Editors.HtmlMenuItem.EditorControl
{
    /// <summary>
    /// Version editor of the menu item: the menu tree, kept as the "Menu/Items" document in the
    /// version's main data file (the menu editor's DataName is the empty name).
    /// </summary>
    public class Editor_HtmlMenu : EditorControlProjectItemBase
    {
        private MenuEditorControl menuEditor;

        public Editor_HtmlMenu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The menu editor reads its document from the loaded data; its changes mark the editor
        /// modified through the data manager.
        /// </summary>
        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();
            ItemDataManager.LoadFromComplexData(this, true);
        }

        protected override void InternalDataSave()
        {
            ItemDataManager.SaveToComplexData(this, true);
            base.InternalDataSave();
        }

        private void InitializeComponent()
        {
            this.menuEditor = new MenuEditorControl();
            this.SuspendLayout();
            // 
            // menuEditor
            // 
            this.menuEditor.DataName = string.Empty;
            this.menuEditor.Dock = DockStyle.Fill;
            this.menuEditor.Name = "menuEditor";
            // 
            // Editor_HtmlMenu
            // 
            this.Controls.Add(this.menuEditor);
            this.Name = "Editor_HtmlMenu";
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout(false);
        }
    }
}
