namespace EasyWeb.Interfaces.Configuration.CustomFields
{
    /// <summary>
    /// The stored configuration of a set of custom fields, one item per field.
    /// </summary>
    public class CustomFieldsConfiguration : EwConfigurationCollectionXml<CustomFieldConfigItem>
    {
    }
}
