namespace EasyWeb.Interfaces.Configuration.CustomFields
{
    /// <summary>
    /// Editor of a text custom field: free text, a choice from the defined items (optionally
    /// allowing a new value), or a yes/no choice.
    /// </summary>
    public enum FieldConfigTextType
    {
        TextField,
        Select,
        SelectProposeNew,
        Bool
    }
}
