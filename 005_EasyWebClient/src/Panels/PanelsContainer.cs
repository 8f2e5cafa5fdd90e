/*
 * User control that shows tool panels as pages of a tab control with its headers at the bottom.
 * AddPanel wraps each panel in a new page, and ClearPanels removes all pages, also when the
 * control is disposed.
 */
using System.Windows.Forms;
using DevExpress.XtraTab;

namespace EasyWeb.Client.Panels
{
    /// <summary>
    /// Potomek <see cref="UserControl"/> podporující <see cref="IPanelsContainer"/>
    /// </summary>
    public class PanelsContainer : UserControl, IPanelsContainer
    {
        #region Komponenty

        private System.ComponentModel.IContainer components = null;
        private XtraTabControl tabControl;
        
        #endregion // Komponenty

        public PanelsContainer()
        {
            InitializeComponent();
        }

        public void AddPanel(ToolPanelBase aPanel)
        {
            var page = new XtraTabPage();

            page.Text = aPanel.PanelCaption;
            // The panel is detached from any previous parent before it is added, so it can move
            // here from another container.
            aPanel.Parent = null;
            // Fill docking lets the panel take the whole page area.
            aPanel.Dock = DockStyle.Fill;
            page.Controls.Add(aPanel);
            // Pages keep the order in which they were added, and the page caption is read once, so
            // later changes to PanelCaption are not reflected.
            tabControl.TabPages.Add(page);
        }

        public void ClearPanels()
        {
            // This removes every page, and the panels hosted on them, from the tab control.
            tabControl.TabPages.Clear();
        }

        #region Protected

        protected override void Dispose(bool disposing)
        {
            // Pages are cleared only when disposing explicitly, not on the finalizer path where
            // disposing is false.
            if (disposing)
            {
                ClearPanels();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion // Protected

        #region Designer generated code

        private void InitializeComponent()
        {
            this.tabControl = new DevExpress.XtraTab.XtraTabControl();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.PaintStyleName = "Flat";
            this.tabControl.Size = new System.Drawing.Size(260, 427);
            this.tabControl.TabIndex = 0;
            // 
            // PanelsContainer
            // 
            this.Controls.Add(this.tabControl);
            this.Name = "PanelsContainer";
            this.Size = new System.Drawing.Size(260, 427);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion // Designer generated code
    }
}
