/*
 * Registers the "ew_item" relation kind through MEF as one shared instance. It builds the settings
 * control and a nullable item-select field editor, both driven by the same serialized string
 * parsed by the configuration object.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;

using DevExpress.XtraEditors;

using EasyWeb.Client.Interfaces;
using EasyWeb.Client.Interfaces.UserObjectRelations;
using EasyWeb.Client.Standard.EwSysItem;
using EasyWeb.Client.Standard.Properties;
using Tortadex.SharedItems.FieldEditors;


namespace EasyWeb.Client.Standard.UserObjectRelations
{
    [ExportUserObjectRelationProvider( "ew_item" )]
    [PartCreationPolicy( CreationPolicy.Shared )]
    public class UserObjectRelationProviderEwSysItem : Interfaces.UserObjectRelations.IUserObjectRelationProvider
    {
        const string cIdentifier = "ew_item";

        public string Identifier
        {
            get { return cIdentifier; }
        }

        /// <summary>
        /// Display name read from resources once, when the instance is created.
        /// </summary>
        public string Name
        {
            get;
        } = Resources.UserObjectRelationProviderEwItem_DisplayName;

        /// <summary>
        /// Always false; assignments are ignored.
        /// </summary>
        public bool MultiSelect
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public RelationConfigurationControl CreateConfigControl()
        {
            return new UserObjectRelationConfigurationControlEwSysItem( Name );
        }

        public FieldEditBase CreateFieldEdit( string configurationSerialized )
        {
            var editSelectItem = new FieldEditEwSysItemSelect();
            FieldEditConfigure( editSelectItem, configurationSerialized );

            return editSelectItem;
        }

        public bool CheckConfiguration( string configurationSerialized )
        {
            UserObjectRelationConfigurationObjectEwSysItem configurationObject = new UserObjectRelationConfigurationObjectEwSysItem( configurationSerialized );

            // Only validity is returned; the parsed root is not examined.
            return configurationObject.IsValid;
        }

        protected void FieldEditConfigure( Tortadex.SharedItems.FieldEditors.FieldEditBase fieldEdit, string configData )
        {
            // Editors of any other type are left unchanged.
            FieldEditEwSysItemSelect editSelectItem = fieldEdit as FieldEditEwSysItemSelect;
            if ( editSelectItem != null )
            {
                editSelectItem.Nullable = true;

                UserObjectRelationConfigurationObjectEwSysItem configObject = new UserObjectRelationConfigurationObjectEwSysItem( configData );

                editSelectItem.Root         = configObject.Root;
                // Item types are rejoined as a comma list, e.g. ["std.page","std.article"] becomes
                // "std.page,std.article"; a null array gives "".
                editSelectItem.ItemTypes    = String.Join( ",", configObject.ItemTypes ?? new string[]{} );
            }
        }
    }
}
