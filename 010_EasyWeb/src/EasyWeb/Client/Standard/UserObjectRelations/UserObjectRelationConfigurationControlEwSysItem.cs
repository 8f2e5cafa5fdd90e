/*
 * Settings control for the item relation: it edits a root folder or partition and a set of checked
 * item types, and moves them into and out of the JSON string of the matching configuration object.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EasyWeb.Client.Interfaces;

namespace EasyWeb.Client.Standard.UserObjectRelations
{
    public class UserObjectRelationConfigurationControlEwSysItem : RelationConfigurationControl
    {
        private System.ComponentModel.IContainer components;

        #region Controls
        private Components.Edits.EditSelectItemOfTypeTree editRoot;
        private Components.FieldEditors.FieldEditCheckedListBox editItemTypes;
        private System.Windows.Forms.Panel pnlSep;
        #endregion

        public UserObjectRelationConfigurationControlEwSysItem( string caption )
            : base( caption )
        {
            InitializeComponent();
        }

        public override string Serialize( bool validate )
        {
            UserObjectRelationConfigurationObjectEwSysItem configObject = new UserObjectRelationConfigurationObjectEwSysItem();

            configObject.Root = editRoot.SelectedGuid;
            // Split on commas, so "std.page,std.article" gives two entries, while an empty
            // selection gives one empty entry that the configuration object's validity check
            // rejects.
            configObject.ItemTypes = editItemTypes.EditValueAsString.Split( ',' );

            return configObject.Serialize();
        }

        public override void Deserialize( string config )
        {
            UserObjectRelationConfigurationObjectEwSysItem configObject = new UserObjectRelationConfigurationObjectEwSysItem( config );

            editRoot.SelectedGuid = configObject.Root;
            // A null item-type array becomes empty, so Join yields "" instead of throwing on null.
            editItemTypes.EditValueAsString = String.Join( ",", configObject.ItemTypes ?? new string[]{} );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the child editors; the root picker only offers folder and partition types, and
        /// the checked list is filled from the EwSysItemTypesSelectData source keyed by ItemType.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserObjectRelationConfigurationControlEwSysItem));
            this.pnlSep = new System.Windows.Forms.Panel();
            this.editItemTypes = new EasyWeb.Client.Components.FieldEditors.FieldEditCheckedListBox();
            this.editRoot = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            ((System.ComponentModel.ISupportInitialize)(this.editItemTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRoot)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSep
            // 
            resources.ApplyResources(this.pnlSep, "pnlSep");
            this.pnlSep.Name = "pnlSep";
            // 
            // editItemTypes
            // 
            resources.ApplyResources(this.editItemTypes, "editItemTypes");
            this.editItemTypes.DataSourceName = "ew_system:EwSysItemTypesSelectData";
            this.editItemTypes.DisplayFieldName = "Name";
            this.editItemTypes.EditHeight = 193;
            this.editItemTypes.KeyFieldName = "ItemType";
            this.editItemTypes.MainCheckBoxCaption = "O(d)značit vše";
            this.editItemTypes.Name = "editItemTypes";
            this.editItemTypes.SortOrder = System.Windows.Forms.SortOrder.None;
            this.editItemTypes.ToolTipText = null;
            // 
            // editRoot
            // 
            resources.ApplyResources(this.editRoot, "editRoot");
            this.editRoot.CaptionWidth = 86;
            this.editRoot.ItemTypes = "std.folder,std.partition";
            this.editRoot.Name = "editRoot";
            this.editRoot.PropertyPath = "";
            this.editRoot.Root = null;
            this.editRoot.ToolTipText = null;
            // 
            // UserObjectRelationConfigurationControlEwSysItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.editItemTypes);
            this.Controls.Add(this.pnlSep);
            this.Controls.Add(this.editRoot);
            this.Name = "UserObjectRelationConfigurationControlEwSysItem";
            ((System.ComponentModel.ISupportInitialize)(this.editItemTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editRoot)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
