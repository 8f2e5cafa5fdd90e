using System.ComponentModel;
using JetBrains.Annotations;

namespace EasyWeb.Client.EwImages {
    partial class EwImagesEditorSubViewControl {
        [UsedImplicitly]
        private IContainer components;

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EwImagesEditorSubViewControl));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            Name = "EwImagesEditorSubViewControl";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
