namespace EasyWeb.Interfaces.Configuration.CustomFields
{
    /// <summary>
    /// Whether a date custom field holds the date only or the date with time.
    /// </summary>
    public enum FieldConfigDateTimeType
    {
        Date,
        DateTime
    }
}
