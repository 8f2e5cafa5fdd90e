/*
 * Windows Forms user control that holds a panel name and caption, both empty until a derived class
 * sets them, and gives itself a fixed default name and a 251 by 421 size when built.
 */
using System.Windows.Forms;

namespace EasyWeb.Client {
    public class ToolPanelBase : System.Windows.Forms.UserControl {
        private System.ComponentModel.IContainer components;
        private string _PanelName = string.Empty;
        private string _PanelCaption = string.Empty;
        public ToolPanelBase() {
            this.InitializeComponent();
        }
        public string PanelName {
            get {
                return this._PanelName;
            }
            protected set {
                this._PanelName = value;
            }
        }
        public string PanelCaption {
            get {
                return this._PanelCaption;
            }
            protected set {
                this._PanelCaption = value;
            }
        }
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it can stay null and the check is
            // needed.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended while Name and Size are set, then resumed with false so no layout
        /// pass is forced right away.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            this.Name = "ToolPanelBase";
            this.Size = new System.Drawing.Size(251, 421);
            this.ResumeLayout(false);
        }
    }
}
