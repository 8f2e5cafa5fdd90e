namespace Centaur.Client
{
    /// <summary>
    /// Response codes of Centaur requests (see CentaurError.DoExceptions).
    /// </summary>
    public static class CentaurClientResponseCode
    {
        /// <summary>
        /// Request succeeded.
        /// </summary>
        public const int OK = 0;
    }
}
