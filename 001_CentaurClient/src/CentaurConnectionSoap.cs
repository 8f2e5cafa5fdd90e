/*
 * Talks to the server's SOAP (ASMX) endpoint through a generated proxy, as a
 * CentaurConnectionBase. The connection string is parsed and checked first. InternalConnect then
 * builds the proxy from its url and derives the web base URL, login stores the returned session
 * id, and DoExecuteBlockRequest sends each block under that session id. Request and response
 * blocks travel as Base64 text, zip-filtered before encoding and after decoding when compression
 * is on. The proxy in _CentaurService is the shared state: it is replaced on every connect, and
 * InternalForceCloseConneciton disposes and clears it.
 */
using System;
using System.ComponentModel;
using Centaur.BlockFilters;
using Centaur.Client.Connections.centaur_asmx;
using Centaur.Client.TransportProtocol;
using Zenrilin.Data;

namespace Centaur.Client
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class CentaurConnectionSoap : CentaurConnectionBase
    {
        /// <summary>
        /// Proxy for the current connection; null until InternalConnect and again after a forced
        /// close.
        /// </summary>
        private Connections.centaur_asmx.Centaur _CentaurService;

        public CentaurConnectionSoap(IContainer container)
        {
            container.Add(this);
        }

        public CentaurConnectionSoap()
        {
        }

        protected override void InternalCheckConnectionString()
        {
            ConnectionProperties = new ConnectionStringParser(ConnectionString);
            ConnectionProperties.CheckPropertyAlias("url", "asmxurl");
            ConnectionProperties.CheckPropertyAlias("url", "asmx_url");
            // A url is required; an empty value stops here with CentaurClientException before any
            // proxy is built.
            if (ConnectionProperties["url"] == string.Empty)
                throw new CentaurClientException("Property 'url' must be set in connection string!");
        }

        protected override void InternalConnect()
        {
            SetBypassCertificateCheck();
            // Closing first disposes any previous proxy. It also clears CentaurWebUrlBase, which
            // is why the base is set only afterwards.
            InternalForceCloseConneciton();
            _CentaurService = new Connections.centaur_asmx.Centaur();
            _CentaurService.Url = ConnectionProperties["url"];
            // The web base is the url up to the endpoint file name, matched without regard to
            // case: for .../app/Centaur.asmx it is .../app/. A url without centaur.asmx leaves it
            // null.
            var index = _CentaurService.Url.IndexOf("centaur.asmx", StringComparison.OrdinalIgnoreCase);
            if (index != -1)
                CentaurWebUrlBase = _CentaurService.Url.Substring(0, index);
            else
                CentaurWebUrlBase = null;
        }

        protected override void InternalLogin(string aLoginName, string aPassword)
        {
            // The client's CultureName goes along as an info parameter. RetCode 0 means success
            // and stores the session id and user name; any other code throws CentaurLoginException
            // carrying the server's message.
            var response = _CentaurService.CentaurLogin(aLoginName, aPassword,
                                                        new[] {new InfoParam {Name = "CultureName", Value = CultureName}});
            if (response.RetCode == 0)
                SetLoginResult(response.SessionId, response.UserName);
            else
                throw new CentaurLoginException(string.Format("Přihlášení pod zadaným jménem a heslem se nepodařilo: {0}", response.Message));
        }

        protected override void InternalLogout()
        {
            _CentaurService.CentaurLogout(SessionId);
        }

        protected override void InternalForceCloseConneciton()
        {
            CentaurWebUrlBase = null;
            if (_CentaurService != null)
            {
                _CentaurService.Dispose();
                _CentaurService = null;
            }
        }

        public override void DoExecuteBlockRequest(string aAction, byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed)
        {
            // Both out values are assigned on every path, so failures are reported through the
            // code and message rather than thrown. Code -1 means not connected and -2 means an
            // exception during the call.
            aResponse = new byte[0];
            if (Connected)
            {
                try
                {
                    if (aCompressed)
                    {
                        var filter = new BlockFilterZip();
                        // On the compressed path the request is zip-encoded and then
                        // Base64-encoded for the text parameter. The reply is undone in the
                        // opposite order, Base64 decode and then zip decode. A null or empty Data
                        // yields an empty array instead of a decode attempt.
                        var encoded = filter.BlockEncode(aRequest);
                        var string64 = Convert.ToBase64String(encoded);
                        var response = _CentaurService.CentaurRequest(SessionId, aAction, string64, true);
                        aResponseCode = response.RetCode;
                        aResponseMessage = response.Message;
                        encoded = response.Data != null ? Convert.FromBase64String(response.Data) : null;
                        if (encoded != null && encoded.Length > 0)
                            aResponse = filter.BlockDecode(encoded);
                        else
                            aResponse = new byte[0];
                    }
                    else
                    {
                        var string64 = Convert.ToBase64String(aRequest);
                        var response = _CentaurService.CentaurRequest(SessionId, aAction, string64, false);
                        aResponseCode = response.RetCode;
                        aResponseMessage = response.Message;
                        if (response.Data != null)
                            aResponse = Convert.FromBase64String(response.Data);
                        else
                            aResponse = new byte[0];
                    }
                }
                catch (Exception e)
                {
                    // Any exception, whether from the proxy or the filter, becomes code -2 with
                    // the full exception text in the message.
                    aResponseCode = -2;
                    aResponseMessage = string.Format("Code exception: {0}", e);
                }
            }
            else
            {
                aResponseCode = -1;
                aResponseMessage = "Internal error: Connection is not connected to server!";
            }
        }

        public override ApplicationInterface.ResponseServerInfo GetServerInfo()
        {
            InternalCheckConnectionString();
            // Uses its own short-lived proxy, so server info is available without connecting or
            // logging in. It re-parses the connection string to get the url.
            using (var s = new Connections.centaur_asmx.Centaur())
            {
                s.Url = ConnectionProperties["url"];
                var netinfo = s.GetServerInfo();
                ApplicationInterface.InfoParam[] netparams = null;
                // Params stays null when the server returns no list or an empty one; otherwise
                // each entry is copied into the ApplicationInterface type.
                if (netinfo.Params != null && netinfo.Params.Length != 0)
                {
                    var list = new System.Collections.Generic.List<ApplicationInterface.InfoParam>();
                    foreach (var netparam in netinfo.Params)
                    {
                        list.Add(new ApplicationInterface.InfoParam {Name = netparam.Name, Value = netparam.Value});
                    }
                    netparams = list.ToArray();
                }
                var response = new ApplicationInterface.ResponseServerInfo {Name = netinfo.Name, Company = netinfo.Company, Version = netinfo.Version, Params = netparams};
                return response;
            }
        }

        public override string GetConnectionTypeCode()
        {
            return "asmx";
        }

        public override string GetConnectionTypeName()
        {
            return "SOAP služba";
        }

        public override System.Collections.IDictionary GetPropertiesDescription()
        {
            // The only property this connection type reads from the connection string is url.
            var sResult = new System.Collections.Hashtable {{"url", "URL k Soap (centaur.asmx) službě serveru"}};
            return sResult;
        }
    }
}
