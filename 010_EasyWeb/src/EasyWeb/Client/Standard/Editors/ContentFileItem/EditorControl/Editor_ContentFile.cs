/*
 * A Windows Forms editor control that shows and edits a content file item's comment, file name,
 * MIME type and direct-download flag. On load it runs the base load and ItemDataManager first,
 * then copies four "properties" entries into the editors. On save it writes the editors back into
 * those entries before ItemDataManager and the base save run. Each editor's change event marks the
 * item as modified.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Standard.Editors.ContentFileItem.EditorControl
{
	public class Editor_ContentFile : EditorControlProjectItemBase
	{
		#region VARIABLES
		private IContainer					components = null;
		private DevExpress.XtraEditors.MemoEdit			edit_Comment;
		private Zenrilin.Windows.Forms.EditLabel			label5;
		private Zenrilin.Windows.Forms.EditLabel			label3;
		private DevExpress.XtraEditors.TextEdit			edit_FileName;
		private Zenrilin.Windows.Forms.EditLabel			label1;
		private DevExpress.XtraEditors.TextEdit			edit_Mime;
		private Standard.ModuleIndex				moduleIndex;
		/// <summary>
		/// This check box shares the EditValueChanged handler, so toggling it marks the
		/// editor as modified.
		/// </summary>
		private DevExpress.XtraEditors.CheckEdit		edit_DirectDownload;
		#endregion



		public Editor_ContentFile() : base()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}



		/// <summary>
		/// Download and upload both name only the "properties" data set, which is the one this
		/// editor reads and writes.
		/// </summary>
		protected override string[] InternalDataNamesDownload
		{
			get { return new string[] { "properties" }; }
		}

		protected override string[] InternalDataNamesUpload
		{
			get { return new string[] { "properties" }; }
		}



		protected override void InternalDataLoad()
		{
			// load
			base.InternalDataLoad();
			// The property reads below come after both loading steps, so they see whatever these
			// calls put into ItemData.
			ItemDataManager.LoadFromComplexData(this, true);

			edit_Comment.EditValue = ItemData.Properties["info/@comment"];
			edit_FileName.EditValue = ItemData.Properties["data/@filename"];
			edit_Mime.EditValue = ItemData.Properties["data/@mime"];
			// The box is checked unless the stored text equals "false" in any casing: "False"
			// unchecks it, while "True" or "yes" checks it.
			edit_DirectDownload.Checked = (ItemData.Properties["data/@direct_download"].ToLowerInvariant() != "false");
		}

		protected override void InternalDataSave()
		{
			// save
			ItemData.Properties["info/@comment"] = Convert.ToString(edit_Comment.EditValue);
			ItemData.Properties["data/@filename"] = Convert.ToString(edit_FileName.EditValue);
			ItemData.Properties["data/@mime"] = Convert.ToString(edit_Mime.EditValue);
			// bool.ToString yields "True" or "False", which the case-insensitive test in
			// InternalDataLoad reads back correctly.
			ItemData.Properties["data/@direct_download"] = (edit_DirectDownload.Checked.ToString());
			// Runs after all four properties are written and before the base save, reversing the
			// load order.
			ItemDataManager.SaveToComplexData(this, true);

			base.InternalDataSave();
		}



		/// <summary>
		/// All four editors share this handler through EditValueChanged.
		/// </summary>
		private void edit_ValueChanged(object sender, EventArgs e)
		{
			IsModifiedSet();
		}



		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_ContentFile));
            this.edit_Comment = new DevExpress.XtraEditors.MemoEdit();
            this.moduleIndex = new EasyWeb.Client.Standard.ModuleIndex();
            this.label5 = new Zenrilin.Windows.Forms.EditLabel();
            this.label3 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_FileName = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_Mime = new DevExpress.XtraEditors.TextEdit();
            this.edit_DirectDownload = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Mime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_DirectDownload.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Comment
            // 
            resources.ApplyResources(this.edit_Comment, "edit_Comment");
            this.edit_Comment.Name = "edit_Comment";
            this.edit_Comment.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Comment.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_Comment.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.IsMandatory = true;
            this.label5.Name = "label5";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.IsMandatory = true;
            this.label3.Name = "label3";
            // 
            // edit_FileName
            // 
            resources.ApplyResources(this.edit_FileName, "edit_FileName");
            this.edit_FileName.Name = "edit_FileName";
            this.edit_FileName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_FileName.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_FileName.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.IsMandatory = true;
            this.label1.Name = "label1";
            // 
            // edit_Mime
            // 
            resources.ApplyResources(this.edit_Mime, "edit_Mime");
            this.edit_Mime.Name = "edit_Mime";
            this.edit_Mime.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Mime.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_Mime.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // edit_DirectDownload
            // 
            resources.ApplyResources(this.edit_DirectDownload, "edit_DirectDownload");
            this.edit_DirectDownload.Name = "edit_DirectDownload";
            this.edit_DirectDownload.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.edit_DirectDownload.Properties.Caption = resources.GetString("edit_DirectDownload.Properties.Caption");
            this.edit_DirectDownload.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            this.edit_DirectDownload.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // Editor_ContentFile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_DirectDownload);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edit_Mime);
            this.Controls.Add(this.edit_Comment);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edit_FileName);
            this.Name = "Editor_ContentFile";
            ((System.ComponentModel.ISupportInitialize)(this.edit_Comment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_FileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Mime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_DirectDownload.Properties)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
