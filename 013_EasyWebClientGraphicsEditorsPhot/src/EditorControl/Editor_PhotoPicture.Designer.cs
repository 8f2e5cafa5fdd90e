namespace EasyWeb.Client.Graphics.Editors.PhotoPictureItem.EditorControl
{
	partial class Editor_PhotoPicture
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_PhotoPicture));
			this.label4 = new Zenrilin.Windows.Forms.EditLabel();
			this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			this.edit_Date = new DevExpress.XtraEditors.DateEdit();
			this.moduleIndex = new ModuleIndex();
			this.label1 = new Zenrilin.Windows.Forms.EditLabel();
			this.label5 = new Zenrilin.Windows.Forms.EditLabel();
			this.label2 = new Zenrilin.Windows.Forms.EditLabel();
			this.edit_Title = new EasyWeb.Client.Components.Edits.EditLangContext();
			this.edit_Comment = new EasyWeb.Client.Components.Edits.EditLangContext();
			((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Title)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Comment)).BeginInit();
			this.SuspendLayout();
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.Gainsboro;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Name = "label4";
			// 
			// depItem_Style
			// 
			resources.ApplyResources(this.depItem_Style, "depItem_Style");
			this.depItem_Style.ItemTypes = "i.std.photostyle";
			this.depItem_Style.Name = "depItem_Style";
			this.depItem_Style.Nullable = false;
			this.depItem_Style.PropertyPath = "relations/photo_style/@guid";
			this.depItem_Style.ToolTipText = null;
			// 
			// edit_Date
			// 
			resources.ApplyResources(this.edit_Date, "edit_Date");
			this.edit_Date.Name = "edit_Date";
			this.edit_Date.Properties.AccessibleDescription = resources.GetString("edit_Date.Properties.AccessibleDescription");
			this.edit_Date.Properties.AccessibleName = resources.GetString("edit_Date.Properties.AccessibleName");
			this.edit_Date.Properties.AutoHeight = ((bool)(resources.GetObject("edit_Date.Properties.AutoHeight")));
			this.edit_Date.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.edit_Date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Date.Properties.Buttons"))))});
			this.edit_Date.Properties.CalendarTimeProperties.AccessibleDescription = resources.GetString("edit_Date.Properties.CalendarTimeProperties.AccessibleDescription");
			this.edit_Date.Properties.CalendarTimeProperties.AccessibleName = resources.GetString("edit_Date.Properties.CalendarTimeProperties.AccessibleName");
			this.edit_Date.Properties.CalendarTimeProperties.AutoHeight = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.AutoHeight")));
			this.edit_Date.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.edit_Date.Properties.CalendarTimeProperties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.AutoComplete")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.BeepOnError = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.BeepOnError")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.EditMask = resources.GetString("edit_Date.Properties.CalendarTimeProperties.Mask.EditMask");
			this.edit_Date.Properties.CalendarTimeProperties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.IgnoreMaskBlank")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.MaskType")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.PlaceHolder = ((char)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.PlaceHolder")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.SaveLiteral")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.ShowPlaceHolders")));
			this.edit_Date.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.Mask.UseMaskAsDisplayFormat")));
			this.edit_Date.Properties.CalendarTimeProperties.NullValuePrompt = resources.GetString("edit_Date.Properties.CalendarTimeProperties.NullValuePrompt");
			this.edit_Date.Properties.CalendarTimeProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edit_Date.Properties.CalendarTimeProperties.NullValuePromptShowForEmptyValue")));
			this.edit_Date.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("edit_Date.Properties.Mask.AutoComplete")));
			this.edit_Date.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("edit_Date.Properties.Mask.BeepOnError")));
			this.edit_Date.Properties.Mask.EditMask = resources.GetString("edit_Date.Properties.Mask.EditMask");
			this.edit_Date.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("edit_Date.Properties.Mask.IgnoreMaskBlank")));
			this.edit_Date.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("edit_Date.Properties.Mask.MaskType")));
			this.edit_Date.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("edit_Date.Properties.Mask.PlaceHolder")));
			this.edit_Date.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("edit_Date.Properties.Mask.SaveLiteral")));
			this.edit_Date.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("edit_Date.Properties.Mask.ShowPlaceHolders")));
			this.edit_Date.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("edit_Date.Properties.Mask.UseMaskAsDisplayFormat")));
			this.edit_Date.Properties.NullValuePrompt = resources.GetString("edit_Date.Properties.NullValuePrompt");
			this.edit_Date.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("edit_Date.Properties.NullValuePromptShowForEmptyValue")));
			this.edit_Date.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
			this.edit_Date.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.Gainsboro;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Name = "label5";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			// 
			// edit_Title
			// 
			resources.ApplyResources(this.edit_Title, "edit_Title");
			this.edit_Title.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.TextEdit;
			this.edit_Title.EditValue = "";
			this.edit_Title.Mask = null;
			this.edit_Title.MaxLength = 0;
			this.edit_Title.Name = "edit_Title";
			this.edit_Title.PropertyPath = "info/title";
			this.edit_Title.ReadOnly = false;
			this.edit_Title.ToolTipText = null;
			// 
			// edit_Comment
			// 
			resources.ApplyResources(this.edit_Comment, "edit_Comment");
			this.edit_Comment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(222)))), ((int)(((byte)(235)))));
			this.edit_Comment.EditType = EasyWeb.Client.Components.Edits.EditLangContext.LangContextEditType.Memo;
			this.edit_Comment.EditValue = null;
			this.edit_Comment.Mask = null;
			this.edit_Comment.MaxLength = 0;
			this.edit_Comment.Name = "edit_Comment";
			this.edit_Comment.PropertyPath = "info/comment";
			this.edit_Comment.ReadOnly = false;
			this.edit_Comment.ToolTipText = null;
			// 
			// Editor_PhotoPicture
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.edit_Comment);
			this.Controls.Add(this.edit_Title);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.depItem_Style);
			this.Controls.Add(this.edit_Date);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label5);
			this.Name = "Editor_PhotoPicture";
			((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Title)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.edit_Comment)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.EditLabel label4;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Style;
		private DevExpress.XtraEditors.DateEdit edit_Date;
		private Zenrilin.Windows.Forms.EditLabel label1;
		private Zenrilin.Windows.Forms.EditLabel label5;
		private Zenrilin.Windows.Forms.EditLabel label2;
		private EasyWeb.Client.Components.Edits.EditLangContext edit_Title;
		private EasyWeb.Client.Components.Edits.EditLangContext edit_Comment;
	}
}
