namespace EasyWeb.Interfaces.Configuration.CustomFields
{
    /// <summary>
    /// Whether the user may change a custom field, only see it, or not see it. Read and Fixed are
    /// other names of ReadOnly.
    /// </summary>
    public enum FieldConfigItemChangeability
    {
        ReadWrite,
        ReadOnly,
        Hidden,

        Read = ReadOnly,
        Fixed = ReadOnly
    }
}
