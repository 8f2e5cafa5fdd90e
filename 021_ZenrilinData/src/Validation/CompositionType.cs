namespace Zenrilin.Data.Validation
{
    /// <summary>
    /// Specifies how validators are composed on a given type or member.
    /// </summary>
    public enum CompositionType
    {
        /// <summary>
        /// Collected validators on the type or member are combined and only succeed if all
        /// child validators succeed.
        /// </summary>
        And,

        /// <summary>
        /// Collected validators on the type or member are combined and succeed if ANY child
        /// validator succeeds.
        /// </summary>
        Or
    }
}
