using System.Collections;

namespace Centaur.Client
{
    /// <summary>
    /// Interface pro ConnectionType.
    /// </summary>
    public interface ICentaurConnectionType
    {
        /// <summary>
        /// Returns IDictionary, name of connection string properties name as key (case sensitive), and description of value.
        /// </summary>
        IDictionary GetPropertiesDescription();

        /// <summary>
        /// Returns code name for this connection type. For example asmx, wcf, soap, rpc...
        /// </summary>
        string GetConnectionTypeCode();

        /// <summary>
        /// Get friendly connection type name. For example ASMX, WCF, SOAP, RPC...
        /// </summary>
        string GetConnectionTypeName();

        /// <summary>
        /// Returns new connection object.
        /// </summary>
        /// <returns></returns>
        ICentaurConnection GetConnection();
    }

}
