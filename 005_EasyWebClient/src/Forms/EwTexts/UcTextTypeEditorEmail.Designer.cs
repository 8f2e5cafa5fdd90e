namespace EasyWeb.Client.Forms.EwTexts
{
	partial class UcTextTypeEditorEmail
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UcTextTypeEditorEmail ) );
			this.panel1 = new System.Windows.Forms.Panel();
			this.edit_Subject = new DevExpress.XtraEditors.TextEdit();
			this.label3 = new Zenrilin.Windows.Forms.EditLabel();
			this.textEditor = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
			this.moduleIndex = new ModuleIndex();
			this.panel1.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.edit_Subject.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.textEditor ) ).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add( this.edit_Subject );
			this.panel1.Controls.Add( this.label3 );
			resources.ApplyResources( this.panel1, "panel1" );
			this.panel1.Name = "panel1";
			// 
			// edit_Subject
			// 
			resources.ApplyResources( this.edit_Subject, "edit_Subject" );
			this.edit_Subject.Name = "edit_Subject";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources( this.label3, "label3" );
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.IsMandatory = true;
			this.label3.Name = "label3";
			// 
			// textEditor
			// 
			this.textEditor.Content = "";
			resources.ApplyResources( this.textEditor, "textEditor" );
			this.textEditor.Name = "textEditor";
			// 
			// UcTextTypeEditorEmail
			// 
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add( this.textEditor );
			this.Controls.Add( this.panel1 );
			this.Name = "UcTextTypeEditorEmail";
			this.panel1.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.edit_Subject.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.textEditor ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion

		private System.Windows.Forms.Panel panel1;
		private EasyWeb.Client.Components.TextEditor.TextEditorControl textEditor;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraEditors.TextEdit edit_Subject;
		private Zenrilin.Windows.Forms.EditLabel label3;
	}
}
