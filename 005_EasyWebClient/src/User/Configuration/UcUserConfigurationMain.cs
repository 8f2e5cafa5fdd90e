/*
 * A settings page control with a single language lookup, bound to the user configuration under the
 * key "main/@user_language". LoadFromComplexData fills the editor from that key and
 * SaveToComplexData writes the editor's value back. Any edit, including the clear button, raises
 * MemberDataChanged so the host knows the page changed. The page title and tree path come from
 * localizable strings filled from resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EasyWeb.Client.Components;
using Zenrilin;
using Newtonsoft.Json;
using Zenrilin.Data;

using EasyWeb.Interfaces;


namespace EasyWeb.Client.User.Configuration
  {
    public class UcUserConfigurationMain : UserControl, IUserConfigurationPropertiesPage, IItemComplexDataMember
    {
        public UcUserConfigurationMain()
        {
            // Builds the editor, binds it to the language list and wires both event handlers, so
            // it must run before LoadFromComplexData touches edit_UserLanguage.
            InitializeComponent();
        }

        /// <summary>
        /// Starts empty and is returned as is by ValidationMessage.
        /// </summary>
        private string _ValidationMessage = "";

      //------------------------------------------------------------------------------------------------ Event Edit_EditValueChanged
      private void edit_EditValueChanged(object sender, EventArgs e)
        {
            // Every value change is passed on to subscribers through MemberDataChanged.
            DoMemberDataChanged();
        }
      //________________________________________________________________________________________________ Event Edit_EditValueChanged
      //------------------------------------------------------------------------------------------------ Event edit_UserLanguage_ButtonPressed
      private void edit_UserLanguage_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the predefined Clear button is handled; other buttons, such as the dropdown,
            // keep their default behaviour.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)
            {
                // A null value shows the resource NullText, and because the value changes,
                // edit_EditValueChanged fires as well.
                edit_UserLanguage.EditValue = null;
            }
        }
      //________________________________________________________________________________________________ Event edit_UserLanguage_ButtonPressed

      //=========================================================================================================== IUserConfigurationPropertiesPage
      public string PageTreePath => (string)Lang_PageTreePath;
        /// <summary>
        /// Both page captions are read from the localized strings that InitializeComponent fills
        /// from resources.
        /// </summary>
        public string PageName => (string)Lang_PageName;
        public int PosIndex => 10;
        public string[] DataFileNames => null;
        public string ValidationMessage => _ValidationMessage;
      //~~~~~ SaveMethods

      public void SaveToComplexData(ItemComplexData complexData)
        {
            // Convert.ToString turns null or DBNull into an empty string, so a cleared selection
            // is saved as "" and not dropped from Properties.
            complexData.Properties["main/@user_language"] = Convert.ToString(edit_UserLanguage.EditValue);
        }
        public void LoadFromComplexData(ItemComplexData complexData)
        {
            var str = complexData.Properties["main/@user_language"];
            // A null or empty stored value becomes DBNull.Value, so the editor shows its NullText.
            // For example, "" saved by a cleared editor loads back as no selection.
            edit_UserLanguage.EditValue = str?.Length > 0 ? (object)str : DBNull.Value;
        }
      //=========================================================================================================== IUserConfigurationPropertiesPage
      //------------------------------------------------------------------------------------------------ Event MemberDataChanged
      public event MemberDataChangedHandler MemberDataChanged;
        protected void DoMemberDataChanged()
        {
            // With no subscribers nothing is raised; the sender passed is this page.
            if (MemberDataChanged != null) MemberDataChanged(this);
        }
      //________________________________________________________________________________________________ Event MemberDataChanged
      //------------------------------------------------------------------------------------------------ Property ComplexDataRecurseControls
      public bool ComplexDataRecurseControls
        {
            // A fixed true, returned whatever the control holds.
            get { return true; }
        }
      //________________________________________________________________________________________________ Property ComplexDataRecurseControls


      public void SetLangContext(string aLangContext)
        {
        }

      //=========================================================================================================== IItemComplexDataMember
      #region Component Designer generated code

      private System.ComponentModel.IContainer components;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // The components container is disposed only on an explicit Dispose and only if it was
         // created.
         if( disposing && (components != null) )
         {
            components.Dispose();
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcUserConfigurationMain));
         this.edit_UserLanguage = new DevExpress.XtraEditors.LookUpEdit();
         this.sd_SelectLanguage = new EasyWeb.Client.SharedDataSelectLanguage(this.components);
         this.moduleIndex = new EasyWeb.Client.ModuleIndex();
         this.lblUserLanguage = new Zenrilin.Windows.Forms.EditLabel();
         this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
         this.Lang_PageTreePath = new Zenrilin.Windows.Forms.LocalizableString();
         this.Lang_PageName = new Zenrilin.Windows.Forms.LocalizableString();
         ((System.ComponentModel.ISupportInitialize)(this.edit_UserLanguage.Properties)).BeginInit();
         this.SuspendLayout();
         // 
         // edit_UserLanguage
         // 
         resources.ApplyResources(this.edit_UserLanguage, "edit_UserLanguage");
         this.edit_UserLanguage.Name = "edit_UserLanguage";
         this.edit_UserLanguage.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
         this.edit_UserLanguage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
         this.edit_UserLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_UserLanguage.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("edit_UserLanguage.Properties.Buttons1"))))});
         this.edit_UserLanguage.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_UserLanguage.Properties.Columns"), ((int)(resources.GetObject("edit_UserLanguage.Properties.Columns1"))), resources.GetString("edit_UserLanguage.Properties.Columns2")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("edit_UserLanguage.Properties.Columns3"), ((int)(resources.GetObject("edit_UserLanguage.Properties.Columns4"))), resources.GetString("edit_UserLanguage.Properties.Columns5"))});
         this.edit_UserLanguage.Properties.DataSource = this.sd_SelectLanguage;
         this.edit_UserLanguage.Properties.DisplayMember = "Lang";
         this.edit_UserLanguage.Properties.NullText = resources.GetString("edit_UserLanguage.Properties.NullText");
         this.edit_UserLanguage.Properties.ValueMember = "Lang";
         this.edit_UserLanguage.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
         this.edit_UserLanguage.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_UserLanguage_ButtonPressed);
         this.edit_UserLanguage.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
         // 
         // lblUserLanguage
         // 
         this.lblUserLanguage.BackColor = System.Drawing.Color.Gainsboro;
         resources.ApplyResources(this.lblUserLanguage, "lblUserLanguage");
         this.lblUserLanguage.ForeColor = System.Drawing.Color.Black;
         this.lblUserLanguage.Name = "lblUserLanguage";
         // 
         // localizable
         // 
         this.localizable.Strings.Add(this.Lang_PageTreePath);
         this.localizable.Strings.Add(this.Lang_PageName);
         // 
         // Lang_PageTreePath
         // 
         resources.ApplyResources(this.Lang_PageTreePath, "Lang_PageTreePath");
         // 
         // Lang_PageName
         // 
         resources.ApplyResources(this.Lang_PageName, "Lang_PageName");
         // 
         // UcUserConfigurationMain
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.Controls.Add(this.edit_UserLanguage);
         this.Controls.Add(this.lblUserLanguage);
         this.Name = "UcUserConfigurationMain";
         ((System.ComponentModel.ISupportInitialize)(this.edit_UserLanguage.Properties)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// DisplayMember and ValueMember are both "Lang", so EditValue is the same Lang string the
      /// list shows.
      /// </summary>
      private DevExpress.XtraEditors.LookUpEdit edit_UserLanguage;
      private Zenrilin.Windows.Forms.EditLabel lblUserLanguage;
      private ModuleIndex moduleIndex;
      private SharedDataSelectLanguage sd_SelectLanguage;
      private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
      private Zenrilin.Windows.Forms.LocalizableString Lang_PageTreePath;
      private Zenrilin.Windows.Forms.LocalizableString Lang_PageName;
      #endregion
    }
  }
