namespace EasyWeb.Interfaces.Configuration.CustomFields
{
    /// <summary>
    /// Initial sort of a custom field's grid column.
    /// </summary>
    public enum FieldConfigGridSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
