using Tortadex.SharedItems.Controls;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.EwObjects.EwSysObjectRelation
{
	partial class EwSysObjectRelationDetail
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Centaur.Client.Qx.QxDataRecord record;
		private FieldEditBasicText editTags;
		private Zenrilin.Windows.Forms.EditLabel lblTags;
		private ModuleIndex moduleIndex;
		private FieldEditBasicText editNote;
		private Zenrilin.Windows.Forms.EditLabel lblNote;
		private FieldEditBasicText editRelationTypeIdentifier;
		private Zenrilin.Windows.Forms.EditLabel lblRelationTypeIdentifier;
		private System.Windows.Forms.Panel panel1;
		private SimpleButton btnCancel;
		private SimpleButton btnOk;
		private FieldEditBasicText editParentObject;
		private EditLabel lblParentObject;
		private FieldEditBasicText editItemObject;
		private EditLabel lblItemObject;
		private DevExpress.XtraEditors.SpinEdit editPosition;
		private EditLabel label_PosIndex;


		#region Windows Form Designer generated code

		///  TEMPLATE: DetailEditorForm_Designer_1
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EwSysObjectRelationDetail));
            this.editTags = new Tortadex.SharedItems.Controls.FieldEditBasicText();
            this.lblTags = new Zenrilin.Windows.Forms.EditLabel();
            this.editNote = new Tortadex.SharedItems.Controls.FieldEditBasicText();
            this.lblNote = new Zenrilin.Windows.Forms.EditLabel();
            this.editRelationTypeIdentifier = new Tortadex.SharedItems.Controls.FieldEditBasicText();
            this.lblRelationTypeIdentifier = new Zenrilin.Windows.Forms.EditLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.editParentObject = new Tortadex.SharedItems.Controls.FieldEditBasicText();
            this.lblParentObject = new Zenrilin.Windows.Forms.EditLabel();
            this.editItemObject = new Tortadex.SharedItems.Controls.FieldEditBasicText();
            this.lblItemObject = new Zenrilin.Windows.Forms.EditLabel();
            this.editPosition = new DevExpress.XtraEditors.SpinEdit();
            this.label_PosIndex = new Zenrilin.Windows.Forms.EditLabel();
            this.record = new Centaur.Client.Qx.QxDataRecord(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editPosition.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // editTags
            // 
            resources.ApplyResources(this.editTags, "editTags");
            this.editTags.Name = "editTags";
            this.editTags.ToolTipText = null;
            // 
            // lblTags
            // 
            resources.ApplyResources(this.lblTags, "lblTags");
            this.lblTags.BackColor = System.Drawing.Color.Gainsboro;
            this.lblTags.ForeColor = System.Drawing.Color.Black;
            this.lblTags.Name = "lblTags";
            // 
            // editNote
            // 
            resources.ApplyResources(this.editNote, "editNote");
            this.editNote.MaxLength = 200;
            this.editNote.Name = "editNote";
            this.editNote.ToolTipText = null;
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNote.ForeColor = System.Drawing.Color.Black;
            this.lblNote.Name = "lblNote";
            // 
            // editRelationTypeIdentifier
            // 
            resources.ApplyResources(this.editRelationTypeIdentifier, "editRelationTypeIdentifier");
            this.editRelationTypeIdentifier.MaxLength = 200;
            this.editRelationTypeIdentifier.Name = "editRelationTypeIdentifier";
            this.editRelationTypeIdentifier.ReadOnly = true;
            this.editRelationTypeIdentifier.ToolTipText = null;
            // 
            // lblRelationTypeIdentifier
            // 
            resources.ApplyResources(this.lblRelationTypeIdentifier, "lblRelationTypeIdentifier");
            this.lblRelationTypeIdentifier.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRelationTypeIdentifier.ForeColor = System.Drawing.Color.Black;
            this.lblRelationTypeIdentifier.Name = "lblRelationTypeIdentifier";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Name = "panel1";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnCancel.Tag = "cancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.StyleController = this.moduleIndex.SharedResources.StyleControllerButtons;
            this.btnOk.Tag = "ok";
            // 
            // editParentObject
            // 
            resources.ApplyResources(this.editParentObject, "editParentObject");
            this.editParentObject.MaxLength = 200;
            this.editParentObject.Name = "editParentObject";
            this.editParentObject.ReadOnly = true;
            this.editParentObject.ToolTipText = null;
            // 
            // lblParentObject
            // 
            resources.ApplyResources(this.lblParentObject, "lblParentObject");
            this.lblParentObject.BackColor = System.Drawing.Color.Gainsboro;
            this.lblParentObject.ForeColor = System.Drawing.Color.Black;
            this.lblParentObject.Name = "lblParentObject";
            // 
            // editItemObject
            // 
            resources.ApplyResources(this.editItemObject, "editItemObject");
            this.editItemObject.MaxLength = 200;
            this.editItemObject.Name = "editItemObject";
            this.editItemObject.ReadOnly = true;
            this.editItemObject.ToolTipText = null;
            // 
            // lblItemObject
            // 
            resources.ApplyResources(this.lblItemObject, "lblItemObject");
            this.lblItemObject.BackColor = System.Drawing.Color.Gainsboro;
            this.lblItemObject.ForeColor = System.Drawing.Color.Black;
            this.lblItemObject.Name = "lblItemObject";
            // 
            // editPosition
            // 
            resources.ApplyResources(this.editPosition, "editPosition");
            this.editPosition.Name = "editPosition";
            this.editPosition.Properties.AccessibleDescription = resources.GetString("editPosition.Properties.AccessibleDescription");
            this.editPosition.Properties.AccessibleName = resources.GetString("editPosition.Properties.AccessibleName");
            this.editPosition.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.editPosition.Properties.AutoHeight = ((bool)(resources.GetObject("editPosition.Properties.AutoHeight")));
            this.editPosition.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.editPosition.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.editPosition.Properties.IsFloatValue = false;
            this.editPosition.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("editPosition.Properties.Mask.AutoComplete")));
            this.editPosition.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("editPosition.Properties.Mask.BeepOnError")));
            this.editPosition.Properties.Mask.EditMask = resources.GetString("editPosition.Properties.Mask.EditMask");
            this.editPosition.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("editPosition.Properties.Mask.IgnoreMaskBlank")));
            this.editPosition.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("editPosition.Properties.Mask.MaskType")));
            this.editPosition.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("editPosition.Properties.Mask.PlaceHolder")));
            this.editPosition.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("editPosition.Properties.Mask.SaveLiteral")));
            this.editPosition.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("editPosition.Properties.Mask.ShowPlaceHolders")));
            this.editPosition.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("editPosition.Properties.Mask.UseMaskAsDisplayFormat")));
            this.editPosition.Properties.MaxValue = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.editPosition.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.editPosition.Properties.NullValuePrompt = resources.GetString("editPosition.Properties.NullValuePrompt");
            this.editPosition.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("editPosition.Properties.NullValuePromptShowForEmptyValue")));
            this.editPosition.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            // 
            // label_PosIndex
            // 
            resources.ApplyResources(this.label_PosIndex, "label_PosIndex");
            this.label_PosIndex.BackColor = System.Drawing.Color.Gainsboro;
            this.label_PosIndex.ForeColor = System.Drawing.Color.Black;
            this.label_PosIndex.Name = "label_PosIndex";
            // 
            // record
            // 
            this.record.Fields.AddRange(new Centaur.Client.Qx.QxDataRecordField[] {
            new Centaur.Client.Qx.QxDataRecordField("Id", Centaur.Data.DataType.Guid, true),
            new Centaur.Client.Qx.QxDataRecordField("RelationTypeIdentifier", Centaur.Data.DataType.String, false, 100, true),
            new Centaur.Client.Qx.QxDataRecordField("Tags", Centaur.Data.DataType.String, false, 1000000, true),
            new Centaur.Client.Qx.QxDataRecordField("Note", Centaur.Data.DataType.String, false, 1000000, true),
            new Centaur.Client.Qx.QxDataRecordField("ParentObjectId", Centaur.Data.DataType.String, false),
            new Centaur.Client.Qx.QxDataRecordField("ItemObjectId", Centaur.Data.DataType.String, false)});
            this.record.QxModuleProvider = this.moduleIndex.QxModule;
            this.record.RecordType = "EwSysObjectRelation";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editPosition);
            this.Controls.Add(this.label_PosIndex);
            this.Controls.Add(this.editItemObject);
            this.Controls.Add(this.lblItemObject);
            this.Controls.Add(this.editParentObject);
            this.Controls.Add(this.lblParentObject);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.editRelationTypeIdentifier);
            this.Controls.Add(this.lblRelationTypeIdentifier);
            this.Controls.Add(this.editNote);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.editTags);
            this.Controls.Add(this.lblTags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.FormExecuteType = Tortadex.Application.DetailEditors.DetailEditorFormExecuteType.AlwaysNew;
            this.Name = "EwSysObjectRelationDetail";
            this.RemeberPosition = true;
            this.RemeberSize = true;
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editPosition.Properties)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	}

}
