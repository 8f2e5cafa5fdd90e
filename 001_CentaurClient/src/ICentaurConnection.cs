namespace Centaur.Client
{
    /// <summary>
    /// Handler for changing connection state.
    /// </summary>
    /// <param name="aConnection">Connection for events.</param>
    public delegate void ConnectionStateChangeHandler(ICentaurConnection aConnection);

    /// <summary>
    /// Interface pro Connection.
    /// </summary>
    public interface ICentaurConnection
    {
        /// <summary>
        /// Connection string.
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// If property is set then Login is called in connection ConnectionString with login name and password... in form user/pass@server.
        /// </summary>
        bool ParseUserAndPass { get; set; }

        /// <summary>
        /// Login name.
        /// </summary>
        string LoginName {get; set;}

        /// <summary>
        /// Password.
        /// </summary>
        string Password {get;set;}

        /// <summary>
        /// User name.
        /// </summary>
        string UserName { get; }

        /// <summary>
        /// Connection session ID.
        /// </summary>
        string SessionId { get; }

        /// <summary>
        /// True is connection is connected, other its false.
        /// </summary>
        bool Connected { set; get; }

        /// <summary>
        /// Server URL base for internet connections.
        /// </summary>
        string CentaurWebUrlBase { get; }

        /// <summary>
        /// Test connection.
        /// </summary>
        /// <returns>Test result.</returns>
        bool Ping();

        /// <summary>
        /// Data - block request.
        /// </summary>
        /// <param name="aAction">Request name.</param>
        /// <param name="aRequest">Request data.</param>
        /// <param name="aResponse">Response data.</param>
        /// <param name="aResponseCode">Equest return code.</param>
        /// <param name="aResponseMessage">Response message.</param>
        /// <param name="aCompressed">True if using compress and decompress filter on data, other false.</param>
        void DoExecuteBlockRequest(string aAction, byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed);

        /// <summary>
        /// System module provider - conncetion for system operations... like Sysobjects...
        /// </summary>
        CentaurModuleProvider SystemModuleProvider {get;}

        /// <summary>
        /// Get server version and basic information.
        /// </summary>
        /// <returns></returns>
        ApplicationInterface.ResponseServerInfo GetServerInfo();

        /// <summary>
        /// Event raised after connection connect(open) to the server... during connect to server... before login.
        /// </summary>
        event ConnectionStateChangeHandler AfterConnect;

        /// <summary>
        /// Event raised before connection connect(open) to the server... before login.
        /// </summary>
        event ConnectionStateChangeHandler BeforeDisconnect;
    }

}
