/*
 * Carries one field's configuration to OnCreateEdit subscribers. They may supply its editor, mark
 * it Handled to prevent the default editor, or keep it out of the default container.
 */
using System;
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Components.CustomFields
{
    public class CustomFieldsContainerCreateEditEventArgs : System.EventArgs
    {
        public CustomFieldsContainerCreateEditEventArgs(FieldConfigBase aFieldConfig)
        {
            FieldConfig = aFieldConfig;
            AddToDefaultContainer = true;
            Handled = false;
        }

        public bool Handled { get; set; }
        public FieldConfigBase FieldConfig { get; protected set; }
        public FieldEditBase FieldEditor { get; set; }
        public bool AddToDefaultContainer { get; set; }
    }
}
