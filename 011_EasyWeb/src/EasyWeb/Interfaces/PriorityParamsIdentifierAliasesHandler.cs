namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Lets a handler give a parameter group and name their translated identifiers, see
    /// <see cref="PriorityParams.IdentifierAliasesTranslate"/>.
    /// </summary>
    public delegate void PriorityParamsIdentifierAliasesHandler(object aSender, PriorityParamsIdentifierAliasesEventArgs aEventArgs);
}
