/*
 * Pairs a field's configuration with the editor control built for it, so the container can load,
 * save and look up fields through one entry.
 */
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Components.CustomFields
{
    public class CustomFieldEditInfo
    {
        public CustomFieldEditInfo(FieldConfigBase aFieldConfig, FieldEditBase aFieldEdit)
        {
            FieldConfig = aFieldConfig;
            FieldEdit = aFieldEdit;
        }

        public FieldConfigBase FieldConfig { get; protected set; }
        public FieldEditBase FieldEdit { get; protected set; }
    }
}
