namespace EasyWeb.Client.Standard.EwComponents.Gallery
{
   partial class EwGalleryEditorControl
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwGalleryEditorControl));
         this.label2 = new Zenrilin.Windows.Forms.EditLabel();
         this.label4 = new Zenrilin.Windows.Forms.EditLabel();
         this.editSelectProjectItem1 = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
         this.editSelectControlTemplateGallery = new EasyWeb.Client.Components.Edits.EditSelectControlTemplate();
         ((System.ComponentModel.ISupportInitialize)(this.editSelectProjectItem1)).BeginInit();
         this.SuspendLayout();
         // 
         // label2
         // 
         this.label2.BackColor = System.Drawing.Color.Gainsboro;
         resources.ApplyResources(this.label2, "label2");
         this.label2.ForeColor = System.Drawing.Color.Black;
         this.label2.Name = "label2";
         // 
         // label4
         // 
         this.label4.BackColor = System.Drawing.Color.Gainsboro;
         resources.ApplyResources(this.label4, "label4");
         this.label4.ForeColor = System.Drawing.Color.Black;
         this.label4.Name = "label4";
         // 
         // editSelectProjectItem1
         // 
         this.editSelectProjectItem1.ItemTypes = "std.gallery";
         resources.ApplyResources(this.editSelectProjectItem1, "editSelectProjectItem1");
         this.editSelectProjectItem1.Name = "editSelectProjectItem1";
         this.editSelectProjectItem1.Nullable = false;
         this.editSelectProjectItem1.PropertyPath = "";
         this.editSelectProjectItem1.ToolTipText = null;
         // 
         // editSelectControlTemplateGallery
         // 
         this.editSelectControlTemplateGallery.ControlTemplateFolder = "Gallery/List";
         resources.ApplyResources(this.editSelectControlTemplateGallery, "editSelectControlTemplateGallery");
         this.editSelectControlTemplateGallery.Name = "editSelectControlTemplateGallery";
         // 
         // EwGalleryEditorControl
         // 
         this.Controls.Add(this.editSelectControlTemplateGallery);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.editSelectProjectItem1);
         this.Name = "EwGalleryEditorControl";
         resources.ApplyResources(this, "$this");
         ((System.ComponentModel.ISupportInitialize)(this.editSelectProjectItem1)).EndInit();
         this.ResumeLayout(false);
      }

      #endregion

      private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree editSelectProjectItem1;
      private Zenrilin.Windows.Forms.EditLabel label2;
      private Zenrilin.Windows.Forms.EditLabel label4;
      private EasyWeb.Client.Components.Edits.EditSelectControlTemplate editSelectControlTemplateGallery;
   }
}
