/*
 * Edits the settings of a news-list project item: tags, language, category, sorting, maximum age,
 * maximum count and a style name. InternalDataLoad copies string properties under "info/@..." keys
 * from the item data into DevExpress editors, and InternalDataSave converts the editor values back
 * to strings under the same keys. Every editor's EditValueChanged event goes to edit_ValueChanged,
 * which marks the item as modified. The language and category lookups get their rows from two
 * shared-data objects that are activated when the control loads, and a Delete button on either
 * lookup clears its value to DBNull.
 */
namespace EasyWeb.Client.News.Editors.NewsListItem.EditorControl
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Zenrilin;
    using System.Drawing.Design;

    public class Editor_NewsList : EditorControlProjectItemBase
    {
        private IContainer components;

        private DevExpress.XtraEditors.TextEdit edit_Tags;
		private DevExpress.XtraEditors.ComboBoxEdit edit_Sorting;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.SpinEdit edit_AgeMaxDays;
        private System.Windows.Forms.Label label4;

        private ModuleIndex moduleIndex;
        private DevExpress.XtraEditors.SpinEdit edit_MaxCount;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit edit_EwNwsCategory;
        private DevExpress.XtraEditors.LookUpEdit edit_Lang;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label1;
		private SharedDataSelectLanguage sd_SelectLang;
		private SharedDataSelectCategory sd_SelectCategory;
		private System.Windows.Forms.Label label7;
		private DevExpress.XtraEditors.TextEdit edit_StyleName;


        public Editor_NewsList()
        {
            this.InitializeComponent();
        }

        #region Dataoperations
        /// <summary>
        /// Load and save read and write only the property bag, so only the "properties" data set is
        /// exchanged in both directions.
        /// </summary>
        protected override String[] InternalDataNamesDownload
        {
            get
            {
                return new String[] { "properties" };
            }
        }

        protected override String[] InternalDataNamesUpload
        {
            get
            {
                return new String[] { "properties" };
            }
        }

        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();
            this.ItemDataManager.LoadFromComplexData(this, true);

            // The fallback applies whenever tags reads as null or empty, including after a save
            // that wrote an empty tags string.
            string tags = base.ItemData.Properties["info/@tags"];
            if (string.IsNullOrEmpty(tags))
            {
                // Kompatibilität mit vorher gespeicherten Daten
                tags = base.ItemData.Properties["info/@keywords"];
            }
            this.edit_Tags.EditValue = tags;

            string lang = base.ItemData.Properties["info/@lang"];
            // An empty language becomes DBNull, so the lookup shows its null text instead of
            // looking for a row keyed by an empty string.
            if (lang == String.Empty)
            {
                this.edit_Lang.EditValue = DBNull.Value;
            }
            else
            {
                this.edit_Lang.EditValue = lang;
            }

            string category = base.ItemData.Properties["info/@category_guid"];
            if (String.IsNullOrEmpty(category))
            {
                this.edit_EwNwsCategory.EditValue = DBNull.Value;
            }
            else
            {
                // The lookup's ValueMember is "Id", so the value is set as a Guid rather than a
                // string; a stored value that is not in Guid format makes this constructor throw.
                this.edit_EwNwsCategory.EditValue = new Guid(category);
            }

            string sorting = base.ItemData.Properties["info/@sorting"];
            // An empty or unknown sorting value selects index 0, which is "id".
            this.SetSortingValue(sorting);

            int lDays;
            try
            {
                // A value that fails to parse, such as "abc" or a number beyond the Int32 range,
                // falls back to 14 days. Convert.ToInt32 returns 0 for a null string instead of
                // throwing.
                lDays = Convert.ToInt32(base.ItemData.Properties["info/@max_age"]);
            }
            catch
            {
                lDays = 14;
            }
            this.edit_AgeMaxDays.EditValue = lDays;

            int intMaxCount;
            try
            {
                intMaxCount = Convert.ToInt32(base.ItemData.Properties["info/@max_count"]);
            }
            catch
            {
                intMaxCount = 14;
            }
            this.edit_MaxCount.EditValue = intMaxCount;


            this.edit_StyleName.EditValue = base.ItemData.Properties["info/@name"];
        }

        protected override void InternalDataSave()
        {
            base.ItemData.Properties["info/@name"] = Convert.ToString(this.edit_StyleName.EditValue);
            base.ItemData.Properties["info/@tags"] = Convert.ToString(this.edit_Tags.EditValue);
            // Convert.ToString of DBNull.Value is an empty string, so a cleared category or
            // language is saved as "", which the load maps back to DBNull.
            base.ItemData.Properties["info/@category_guid"] = Convert.ToString(this.edit_EwNwsCategory.EditValue);
            base.ItemData.Properties["info/@lang"] = Convert.ToString(this.edit_Lang.EditValue);
            // The spin editors are integer-only, so a value of 14 is saved as "14", which
            // Convert.ToInt32 parses on the next load.
            base.ItemData.Properties["info/@max_age"] = Convert.ToString(this.edit_AgeMaxDays.EditValue);
            base.ItemData.Properties["info/@max_count"] = Convert.ToString(this.edit_MaxCount.EditValue);
            base.ItemData.Properties["info/@sorting"] = this.GetSortingValue();

            // The order mirrors the load: properties are filled first, then the manager and the
            // base class save.
            this.ItemDataManager.SaveToComplexData(this, true);
            base.InternalDataSave();
        }

        /// <summary>
        /// The index order must match the four items added from resources and the mapping in
        /// SetSortingValue. An index of -1, with nothing selected, keeps the default "id".
        /// </summary>
        private string GetSortingValue()
        {
            string result = "id";
            switch (edit_Sorting.SelectedIndex)
            {
                case 0:
                    result = "id";
                    break;
                case 1:
                    result = "date";
                    break;
                case 2:
                    result = "pdate";
                    break;
                case 3:
                    result = "title";
                    break;
            }
            return result;
        }

        private void SetSortingValue(string aSorting)
        {
            int index = 0;
            switch (aSorting)
            {
                case "id":
                    index = 0;
                    break;
                case "date":
                    index = 1;
                    break;
                case "pdate":
                    index = 2;
                    break;
                case "title":
                    index = 3;
                    break;
            }
            this.edit_Sorting.SelectedIndex = index;
        }

        #endregion

        /// <summary>
        /// Shared by all seven editors, so any change marks the item as modified.
        /// </summary>
        private void edit_ValueChanged(object sender, EventArgs e)
        {
            base.IsModifiedSet();
        }

        public override bool ForceShowLanguageContextChangeTool
        {
            get
            {
                return false;
            }
        }

        private void Editor_NewsList_Load(object sender, EventArgs e)
        {
			// These objects are the DataSource of the language and category lookups.
			this.sd_SelectLang.DataControler.UseDataNow();
			this.sd_SelectCategory.DataControler.UseDataNow();
		}

		private void Edit_Iwpn_Categories_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			// Only the Delete-kind button clears the value; the drop-down button is ignored.
			// Setting EditValue raises EditValueChanged, so clearing a lookup also marks the item
			// as modified.
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			{
				this.edit_EwNwsCategory.EditValue = DBNull.Value;
			}
		}

		private void Edit_Language_Properties_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
		{
			if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
			{
				this.edit_Lang.EditValue = DBNull.Value;
			}
		}

        #region nicht geändert
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor_NewsList));
            DevExpress.Utils.SerializableAppearanceObject edit_EwNwsCategory_serializablelAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject edit_EwNwsCategory_serializableAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject edit_Lang_serializablelAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject edit_Lang_serializableAppearance = new DevExpress.Utils.SerializableAppearanceObject();
            this.moduleIndex = new EasyWeb.Client.News.ModuleIndex();
            this.label3 = new System.Windows.Forms.Label();
            this.edit_Tags = new DevExpress.XtraEditors.TextEdit();
            this.edit_Sorting = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.edit_AgeMaxDays = new DevExpress.XtraEditors.SpinEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.edit_MaxCount = new DevExpress.XtraEditors.SpinEdit();
            this.edit_EwNwsCategory = new DevExpress.XtraEditors.LookUpEdit();
            this.sd_SelectCategory = new EasyWeb.Client.News.SharedDataSelectCategory();
            this.edit_Lang = new DevExpress.XtraEditors.LookUpEdit();
            this.sd_SelectLang = new EasyWeb.Client.SharedDataSelectLanguage();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.edit_StyleName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Tags.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Sorting.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AgeMaxDays.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_MaxCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_EwNwsCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_StyleName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            this.label3.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // edit_Tags
            // 
            resources.ApplyResources(this.edit_Tags, "edit_Tags");
            this.edit_Tags.Name = "edit_Tags";
            this.edit_Tags.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // edit_Sorting
            // 
            resources.ApplyResources(this.edit_Sorting, "edit_Sorting");
            this.edit_Sorting.Name = "edit_Sorting";
            this.edit_Sorting.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Sorting.Properties.Buttons"))))});
            this.edit_Sorting.Properties.Items.AddRange(new object[] {
            resources.GetString("edit_Sorting.Properties.Items"),
            resources.GetString("edit_Sorting.Properties.Items1"),
            resources.GetString("edit_Sorting.Properties.Items2"),
            resources.GetString("edit_Sorting.Properties.Items3")});
            this.edit_Sorting.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // edit_AgeMaxDays
            // 
            resources.ApplyResources(this.edit_AgeMaxDays, "edit_AgeMaxDays");
            this.edit_AgeMaxDays.Name = "edit_AgeMaxDays";
            this.edit_AgeMaxDays.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_AgeMaxDays.Properties.IsFloatValue = false;
            this.edit_AgeMaxDays.Properties.Mask.EditMask = resources.GetString("edit_AgeMaxDays.Properties.Mask.EditMask");
            this.edit_AgeMaxDays.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.edit_AgeMaxDays.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // edit_MaxCount
            // 
            resources.ApplyResources(this.edit_MaxCount, "edit_MaxCount");
            this.edit_MaxCount.Name = "edit_MaxCount";
            this.edit_MaxCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_MaxCount.Properties.IsFloatValue = false;
            this.edit_MaxCount.Properties.Mask.EditMask = resources.GetString("edit_MaxCount.Properties.Mask.EditMask");
            this.edit_MaxCount.Properties.MaxValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.edit_MaxCount.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // edit_EwNwsCategory
            // 
            resources.ApplyResources(this.edit_EwNwsCategory, "edit_EwNwsCategory");
            this.edit_EwNwsCategory.Name = "edit_EwNwsCategory";
            this.edit_EwNwsCategory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons"))), resources.GetString("edit_EwNwsCategory.Properties.Buttons1"), ((int)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons2"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons3"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons4"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Down), edit_EwNwsCategory_serializablelAppearance, resources.GetString("edit_EwNwsCategory.Properties.Buttons8"), ((object)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons9"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons10"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons12"))), resources.GetString("edit_EwNwsCategory.Properties.Buttons13"), ((int)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons14"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons15"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons16"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Delete), edit_EwNwsCategory_serializableAppearance, resources.GetString("edit_EwNwsCategory.Properties.Buttons20"), ((object)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons21"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons22"))), ((bool)(resources.GetObject("edit_EwNwsCategory.Properties.Buttons23"))))});
            this.edit_EwNwsCategory.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_EwNwsCategory.Properties.Columns"), ((int)(resources.GetObject("edit_EwNwsCategory.Properties.Columns1"))), resources.GetString("edit_EwNwsCategory.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_EwNwsCategory.Properties.Columns3"), ((int)(resources.GetObject("edit_EwNwsCategory.Properties.Columns4"))), resources.GetString("edit_EwNwsCategory.Properties.Columns5"))});
            this.edit_EwNwsCategory.Properties.DataSource = this.sd_SelectCategory;
            this.edit_EwNwsCategory.Properties.DisplayMember = "Name";
            this.edit_EwNwsCategory.Properties.NullText = resources.GetString("edit_EwNwsCategory.Properties.NullText");
            this.edit_EwNwsCategory.Properties.PopupWidth = 350;
            this.edit_EwNwsCategory.Properties.ValueMember = "Id";
            this.edit_EwNwsCategory.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Edit_Iwpn_Categories_Properties_ButtonPressed);
            this.edit_EwNwsCategory.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // edit_Lang
            // 
            resources.ApplyResources(this.edit_Lang, "edit_Lang");
            this.edit_Lang.Name = "edit_Lang";
            this.edit_Lang.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons"))), resources.GetString("edit_Lang.Properties.Buttons1"), ((int)(resources.GetObject("edit_Lang.Properties.Buttons2"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons3"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons4"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("edit_Lang.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("edit_Lang.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Down), edit_Lang_serializablelAppearance, resources.GetString("edit_Lang.Properties.Buttons8"), ((object)(resources.GetObject("edit_Lang.Properties.Buttons9"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("edit_Lang.Properties.Buttons10"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_Lang.Properties.Buttons12"))), resources.GetString("edit_Lang.Properties.Buttons13"), ((int)(resources.GetObject("edit_Lang.Properties.Buttons14"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons15"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons16"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("edit_Lang.Properties.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("edit_Lang.Properties.Buttons19"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Delete), edit_Lang_serializableAppearance, resources.GetString("edit_Lang.Properties.Buttons20"), ((object)(resources.GetObject("edit_Lang.Properties.Buttons21"))), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("edit_Lang.Properties.Buttons22"))), ((bool)(resources.GetObject("edit_Lang.Properties.Buttons23"))))});
            this.edit_Lang.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns"), ((int)(resources.GetObject("edit_Lang.Properties.Columns1"))), resources.GetString("edit_Lang.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_Lang.Properties.Columns3"), ((int)(resources.GetObject("edit_Lang.Properties.Columns4"))), resources.GetString("edit_Lang.Properties.Columns5"))});
            this.edit_Lang.Properties.DataSource = this.sd_SelectLang;
            this.edit_Lang.Properties.DisplayMember = "Lang";
            this.edit_Lang.Properties.NullText = resources.GetString("edit_Lang.Properties.NullText");
            this.edit_Lang.Properties.ValueMember = "Lang";
            this.edit_Lang.Properties.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Edit_Language_Properties_ButtonPressed);
            this.edit_Lang.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // edit_StyleName
            // 
            resources.ApplyResources(this.edit_StyleName, "edit_StyleName");
            this.edit_StyleName.Name = "edit_StyleName";
            this.edit_StyleName.EditValueChanged += new System.EventHandler(this.edit_ValueChanged);
            // 
            // Editor_NewsList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.edit_StyleName);
            this.Controls.Add(this.edit_EwNwsCategory);
            this.Controls.Add(this.edit_Lang);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.edit_MaxCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edit_AgeMaxDays);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edit_Sorting);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.edit_Tags);
            this.Name = "Editor_NewsList";
            this.Load += new System.EventHandler(this.Editor_NewsList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Tags.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Sorting.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_AgeMaxDays.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_MaxCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_EwNwsCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Lang.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_StyleName.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
