using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using JetBrains.Annotations;
using Centaur.BlockFilters;
using Centaur.Rpc;
using Zenrilin.Data;

namespace Centaur.Client.Connections.centaur_rpc
{
    [ToolboxItem(true), DesignerCategory("code")]
    public class CentaurConnectionRpc : CentaurConnectionBase
    {
        [NotNull]
        private ICentaurApplicationInterface _CentaurService;

        /// <summary>
        /// Constructor. Container is for example Form.
        /// </summary>
        /// <param name="container"></param>
        public CentaurConnectionRpc([NotNull] IContainer container)
            : this()
        {
            // Adding to the container ties this component's disposal to the container's.
            container.Add(this);
        }

        /// <summary>
        /// Constructor without assigment container.
        /// </summary>
        public CentaurConnectionRpc()
        {
            // no code
        }

        /// <summary>
        /// Internal check connection string function for derived connection (type) classes.
        /// </summary>
        protected override void InternalCheckConnectionString()
        {
            ConnectionProperties = new ConnectionStringParser(ConnectionString);

            // An empty url is rejected here so InternalConnect can use the value as it is.
            if (ConnectionProperties["url"] == string.Empty)
            {
                throw new CentaurClientException("Property 'url' must be set in connection string!");
            }
        }

        /// <summary>
        /// Internal connect function for derived connection (type) classes.
        /// </summary>
        protected override void InternalConnect()
        {
            var centaurUrl = ConnectionProperties["url"];

            // nastavit URL serveru
            CentaurWebUrlBase = centaurUrl;

            // vytvoreni WS vstupu
            _CentaurService = new centaur_rpc.CentaurApplicationInterface(centaurUrl, () => SessionId);
        }

        /// <summary>
        /// Internal login function for derived connection (type) classes.
        /// </summary>
        /// <param name="aLoginName">Login name.</param>
        /// <param name="aPassword">Password.</param>
        protected override void InternalLogin([NotNull] string aLoginName, [NotNull] string aPassword)
        {
            // The client culture is sent as the "CultureName" parameter.
            var loginResult = _CentaurService.CentaurLogin(aLoginName, aPassword, new[] { new InfoParam("CultureName", CultureName) });
            // Only RetCode 0 counts as success. Any other code throws with the server message, and
            // no session is stored.
            if (loginResult.RetCode == 0)
                SetLoginResult(loginResult.SessionId, loginResult.UserName);
            else throw new CentaurLoginException($"Přihlášení pod zadaným jménem a heslem se nepodařilo: {loginResult.Message}");
        }


        /// <summary>
        /// Internal logout function for derived connection (type) classes.
        /// </summary>
        protected override void InternalLogout()
        {
            _CentaurService.CentaurLogout(SessionId);
        }
        
        /// <summary>
        /// Send block request to server.
        /// </summary>
        /// <param name="aAction"></param>
        /// <param name="aRequest"></param>
        /// <param name="aResponse"></param>
        /// <param name="aResponseCode"></param>
        /// <param name="aResponseMessage"></param>
        /// <param name="aCompressed"></param>
        public override void DoExecuteBlockRequest([NotNull] string aAction, [NotNull] byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed)
        {
            // The out value is set first so every path, including the not-connected and exception
            // branches, hands back an empty array and never null.
            aResponse = new byte[0];

            if (Connected)
            {
                try
                {
                    var lFilter = new BlockFilterZip();
                    var reqByte = aCompressed ? lFilter.BlockEncode(aRequest) : aRequest;
                    // The compressed flag tells the server how to read the data and how to encode
                    // its reply.
                    var response = _CentaurService.CentaurRequest(SessionId, aAction, reqByte, aCompressed);

                    aResponseCode = response.RetCode;
                    aResponseMessage = response.Message;

                    if (response.Data != null)
                        reqByte = response.Data;
                    else
                        reqByte = null;

                    // The reply goes through the zip filter only when the request was sent
                    // compressed. A null or empty buffer gives an empty array.
                    aResponse = reqByte is {Length: > 0} ? (aCompressed ? lFilter.BlockDecode(reqByte) : reqByte) : new byte[] {};
                }
                catch (Exception e)
                {
                    // Failures are not rethrown. -2 marks an exception while encoding, calling or
                    // decoding, and the message carries the full exception text.
                    aResponseCode = -2;
                    aResponseMessage = $"Code exception: {e}";
                }
            }
            else
            {
                // -1 means nothing was sent because the connection is not open.
                aResponseCode = -1;
                aResponseMessage = "Internal error: Connection is not connected to server!";
            }
        }

        /// <summary>
        /// Get server version and basic information.
        /// </summary>
        /// <returns></returns>
        public override ApplicationInterface.ResponseServerInfo GetServerInfo()
        {
            // Before login there is no proxy yet, so a temporary one is made from the connection string.
            if (_CentaurService == null) InternalCheckConnectionString();
            var response = (_CentaurService ?? new centaur_rpc.CentaurApplicationInterface(ConnectionProperties["url"], () => SessionId)).GetServerInfo();

            return new ApplicationInterface.ResponseServerInfo
            {
                // vsechen parametry beru 1:1
                Company = response.Company,
                Name = response.Name,
                Params = response.Params?.Select(o => new ApplicationInterface.InfoParam { Name = o.Name, Value = o.Value }).ToArray(),
                Version = response.Version,
            };

        }

        /// <summary>
        /// Get unique Connection type indentificator, without warning. For ex. asmx, wcf, soap, rpc, trib, tcp
        /// </summary>
        /// <returns>Connection type identifictor.</returns>
        public override string GetConnectionTypeCode()
        {
            // This code must differ from the codes of all other connection types.
            return "rpc";
        }

        /// <summary>
        /// Get friendly name for Connection type.
        /// </summary>
        /// <returns>Friendly name for Connection type.</returns>
        public override string GetConnectionTypeName()
        {
            return "Rpc služba";
        }

        /// <summary>
        /// Get connection string parameters and description.
        /// </summary>
        /// <returns>Connection string parameters description.</returns>
        public override IDictionary GetPropertiesDescription()
        {
            return new Hashtable
            {
                {"url", "URL k Rpc službě serveru"},
            };
        }
    }
}
