namespace EasyWeb.Client.Components.FieldEditors
{
	partial class FieldEditWebUserRole
	{
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldEditWebUserRole));
			this.listBox = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.butAdd = new DevExpress.XtraEditors.ButtonEdit();
			this.moduleIndex = new ModuleIndex();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_InvalidChars = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_ValidChars = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Empty = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Empty_Desc = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Exists = new Zenrilin.Windows.Forms.LocalizableString();
			((System.ComponentModel.ISupportInitialize)(this.listBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.butAdd.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// listBox
			// 
			this.listBox.DisplayMember = "Name";
			resources.ApplyResources(this.listBox, "listBox");
			this.listBox.Name = "listBox";
			this.listBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.listBox.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			this.listBox.ValueMember = "Id";
			this.listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBox_KeyDown);
			// 
			// butAdd
			// 
			resources.ApplyResources(this.butAdd, "butAdd");
			this.butAdd.Name = "butAdd";
			this.butAdd.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.butAdd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("butAdd.Properties.Buttons"))))});
			this.butAdd.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.butAdd.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.butAdd_Properties_ButtonClick);
			this.butAdd.TabStop = false;
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_InvalidChars);
			this.localizable.Strings.Add(this.Lang_ValidChars);
			this.localizable.Strings.Add(this.Lang_Empty);
			this.localizable.Strings.Add(this.Lang_Empty_Desc);
			this.localizable.Strings.Add(this.Lang_Exists);
			// 
			// Lang_InvalidChars
			// 
			resources.ApplyResources(this.Lang_InvalidChars, "Lang_InvalidChars");
			// 
			// Lang_ValidChars
			// 
			resources.ApplyResources(this.Lang_ValidChars, "Lang_ValidChars");
			// 
			// Lang_Empty
			// 
			resources.ApplyResources(this.Lang_Empty, "Lang_Empty");
			// 
			// Lang_Empty_Desc
			// 
			resources.ApplyResources(this.Lang_Empty_Desc, "Lang_Empty_Desc");
			// 
			// Lang_Exists
			// 
			resources.ApplyResources(this.Lang_Exists, "Lang_Exists");
			// 
			// FieldEditWebUserRole
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.listBox);
			this.Controls.Add(this.butAdd);
			this.Name = "FieldEditWebUserRole";
			((System.ComponentModel.ISupportInitialize)(this.listBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.butAdd.Properties)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraEditors.CheckedListBoxControl listBox;
		private DevExpress.XtraEditors.ButtonEdit butAdd;
		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_InvalidChars;
		private Zenrilin.Windows.Forms.LocalizableString Lang_ValidChars;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Empty;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Empty_Desc;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Exists;
	}
}
