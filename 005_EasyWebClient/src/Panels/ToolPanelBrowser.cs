/*
 * Tool panel that hosts the project tree, set to the linkable main-class view with dragging
 * enabled. Its caption comes from a localizable string. When a drag starts, it lets the node's
 * item editor add its own data and then stores the node itself in the drag data object.
 */
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Panels
{
    /// <summary>
    /// Class representing a instance of <see cref="ToolPanelBrowser"/>
    /// </summary>
    public class ToolPanelBrowser : ToolPanelBase
    {
        #region Components

        private System.ComponentModel.IContainer components = null;
        private UcProjectTree projectTree;

        private LocalizableStringsControl localizable;

        private LocalizableString Lang_PanelCaption;

        #endregion // Components

        #region Konstruktor

        /// <summary>
        /// Constructor of instance <see cref="ToolPanelBrowser" />
        /// </summary>
        public ToolPanelBrowser()
        {
            // This must run first, because Lang_PanelCaption and projectTree are created here and
            // read on the next lines.
            InitializeComponent();
            PanelName = "projectBrowser";
            PanelCaption = (string)Lang_PanelCaption;

            // The tree is filled only after it has been configured in InitializeComponent.
            projectTree.InitTree();
        }

        #endregion // Konstruktor

        private void projectTree_ProjectTreeDragStart(UcProjectTree aSender, DataObject aDataObject, IProjectTreeNode aNode)
        {
            bool wasOnlyDataPart = false;
            if (aNode != null && aNode.ItemEditor != null)
            {
                // The item editor can add its own formats to the drag data; this is skipped when
                // the node or its editor is null.
                wasOnlyDataPart = aNode.ItemEditor.FillDragDataObject(aDataObject);
            }

            //// Vždy předat info o nodu, ktery se ma přesunout

           aDataObject.SetData(typeof(DataObjectProjectTreeNode), new DataObjectProjectTreeNode(aNode));
        }

        #region Protected

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Protected

        #region Designer generated code

        /// <summary>
        /// The drag-start handler is attached here, so dropping this call would also disable node
        /// drag data.
        /// </summary>
        private void InitializeComponent()
        {
            this.projectTree = new UcProjectTree();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_PanelCaption = new LocalizableString();
            this.SuspendLayout();
            //
            // hidden strings
            // 
            this.localizable.Strings.Add(this.Lang_PanelCaption);

            // 
            // projectTree
            // 
            this.projectTree.AllowDrag = true;
            this.projectTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTree.Location = new System.Drawing.Point(0, 0);
            this.projectTree.MultiselectEnabled = false;
            this.projectTree.Name = "projectTree";
            this.projectTree.Size = new System.Drawing.Size(251, 421);
            this.projectTree.TabIndex = 0;
            this.projectTree.ViewType = ProjectTreeViewType.LinkableMainClass;

            #region Events union

            this.projectTree.ProjectTreeDragStart += projectTree_ProjectTreeDragStart;

            #endregion

            // 
            // Lang_PanelCaption
            // 
            this.Lang_PanelCaption.Text = "Objekty projektu";
            // 
            // ToolPanelBrowser
            // 
            this.Controls.Add(this.projectTree);
            this.Name = "ToolPanelBrowser";
            this.ResumeLayout(false);
        }

        #endregion // Designer generated code


    }
}
