namespace Zenrilin.Data.Validation
{
    /// <summary>
    /// Governs filtering of validators based on tags.
    /// </summary>
    public enum TagFilter
    {
        /// <summary>
        /// Only include the validators which are marked with the specified tag.
        /// </summary>
        Include,
        /// <summary>
        /// Only include the validators which are not marked with the specified tag.
        /// </summary>
        Ignore,
    }
}
