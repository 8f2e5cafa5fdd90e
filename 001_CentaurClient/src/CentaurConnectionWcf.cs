/*
 * Talks to the server's WCF endpoint through a generated client, as a CentaurConnectionBase. It
 * follows the same connect, login, request and logout sequence as the SOAP connection, but carries
 * blocks as raw byte arrays. InternalCreateCentaurService builds the client in steps: an endpoint
 * address with a fixed DNS identity, a WSHttpBinding with message security, timeouts and size
 * limits, reader quotas that the connection string may raise, a CustomBinding with widened
 * clock-skew settings, and a custom certificate validator. _CentaurService is the shared state;
 * ForceClose clears it together with the web base URL, and the login, logout and request methods
 * check it for null first.
 */
using System;
using System.ComponentModel;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;
using System.Xml;
using Centaur.BlockFilters;
using Centaur.Client.Connections.centaur_wcf;
using Zenrilin.Data;

namespace Centaur.Client
{
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [Obsolete]
    public class CentaurConnectionWcf : CentaurConnectionBase
    {
        /// <summary>
        /// Client for the current connection; null before InternalConnect and after ForceClose.
        /// </summary>
        private CentaurApplicationInterfaceClient _CentaurService;

        public CentaurConnectionWcf(IContainer container)
        {
            container.Add(this);
        }

        public CentaurConnectionWcf()
        {
        }

        protected override void InternalCheckConnectionString()
        {
            ConnectionProperties = new ConnectionStringParser(ConnectionString);
            ConnectionProperties.CheckPropertyAlias("url", "svcurl");
            ConnectionProperties.CheckPropertyAlias("url", "svc_url");
            if (ConnectionProperties["url"] == string.Empty)
                throw new CentaurClientException("Property 'url' must be set in connection string!");
        }

        protected override void InternalConnect()
        {
            // Any previous client and CentaurWebUrlBase are dropped first; the new client sets the
            // base again while it is built. Open is called here, so channel setup errors surface
            // during connect.
            ForceClose();
            _CentaurService = InternalCreateCentaurService();
            _CentaurService.Open();
        }

        private CentaurApplicationInterfaceClient InternalCreateCentaurService()
        {
            var url = ConnectionProperties["url"];
            // The base URL is the part before centaur.svc, found case-insensitively by lowering
            // the url: for .../app/centaur.svc it is .../app/, otherwise null.
            var index = url.ToLowerInvariant().IndexOf("centaur.svc");
            if (index != -1)
                CentaurWebUrlBase = url.Substring(0, index);
            else
                CentaurWebUrlBase = null;
            SetBypassCertificateCheck();
            // The endpoint identity is the DNS name centaur, whatever host the url names.
            var identity = EndpointIdentity.CreateDnsIdentity("centaur");
            var address = new EndpointAddress(new Uri(url), identity);
            var binding = new WSHttpBinding();
            // Open and close wait up to one minute; sends and receives wait up to ten minutes.
            binding.CloseTimeout = new TimeSpan(0, 1, 00);
            binding.OpenTimeout = new TimeSpan(0, 1, 00);
            binding.ReceiveTimeout = new TimeSpan(0, 10, 00);
            binding.SendTimeout = new TimeSpan(0, 10, 00);
            // Message size cap. Unlike the reader quotas, the connection string cannot change it.
            binding.MaxReceivedMessageSize = 4194303;
            SetReaderQuotas(binding.ReaderQuotas);
            // The client presents no credential at the WCF level; the user is identified by
            // CentaurLogin and by the session id passed on each call.
            binding.Security.Mode = SecurityMode.Message;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.None;
            binding.HostNameComparisonMode = HostNameComparisonMode.Exact;

            // The binding is replaced by the CustomBinding from ShiftClockSkew before the client
            // is constructed, so the clock-skew changes apply to this client.
            var result = new CentaurApplicationInterfaceClient(ShiftClockSkew(binding), address);
            // With Custom mode, CentaurCertificateValidator accepts or rejects the service
            // certificate.
            result.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.Custom;
            result.ClientCredentials.ServiceCertificate.Authentication.CustomCertificateValidator = new CentaurCertificateValidator();
            return result;
        }

        private void SetReaderQuotas(XmlDictionaryReaderQuotas readerQuotas)
        {
            // These defaults are applied before the overrides, so they hold when the connection
            // string names no quota.
            readerQuotas.MaxDepth = 32;
            readerQuotas.MaxArrayLength = 4194303;

            // ConfigInt applies a connection-string value only when it is non-empty, parses as an
            // int and is positive. For example, readerQuotas_maxDepth=64 sets MaxDepth to 64,
            // while 0, -5 or abc leave the current value.
            Action<string, Action<int>> ConfigInt = (k, se) =>
                                                        {
                                                            var sVal = ConnectionProperties[k];
                                                            int iVal;
                                                            if (sVal.Length > 0 && int.TryParse(sVal, out iVal) && iVal > 0)
                                                                se(iVal);
                                                        };

            ConfigInt("readerQuotas_maxDepth", v => { readerQuotas.MaxDepth = v; });
            ConfigInt("readerQuotas_maxArrayLength", v => { readerQuotas.MaxArrayLength = v; });
            ConfigInt("readerQuotas_maxBytesPerRead", v => { readerQuotas.MaxBytesPerRead = v; });
            ConfigInt("readerQuotas_maxNameTableCharCount", v => { readerQuotas.MaxNameTableCharCount = v; });
            ConfigInt("readerQuotas_maxStringContentLength", v => { readerQuotas.MaxStringContentLength = v; });
        }

        /// <summary>
        /// The default shift is 24 hours.
        /// </summary>
        protected virtual Binding ShiftClockSkew(Binding binding)
        {
            return ShiftClockSkew(binding, TimeSpan.FromHours(24));
        }

        protected virtual Binding ShiftClockSkew(Binding binding, TimeSpan shiftClockSkew)
        {
            // Wrapping the binding in a CustomBinding gives access to its element list, so the
            // SecurityBindingElement can be found and edited.
            var customBinding = new CustomBinding(binding);
            var securityBindingElement = customBinding.Elements.Find<SecurityBindingElement>();
            // Without a security element the CustomBinding is returned as it is. Otherwise the
            // shift is added to MaxClockSkew and SessionKeyRenewalInterval on both the client and
            // the service settings; with 24 hours, the usual 5-minute skew allowance becomes 24
            // hours 5 minutes.
            if (null != securityBindingElement)
            {
                securityBindingElement.LocalClientSettings.DetectReplays = false;
                securityBindingElement.LocalClientSettings.MaxClockSkew += shiftClockSkew;
                securityBindingElement.LocalClientSettings.SessionKeyRenewalInterval += shiftClockSkew;
                securityBindingElement.LocalServiceSettings.DetectReplays = false;
                securityBindingElement.LocalServiceSettings.MaxClockSkew += shiftClockSkew;
                securityBindingElement.LocalServiceSettings.SessionKeyRenewalInterval += shiftClockSkew;
                var protectionTokenParameters = ((SymmetricSecurityBindingElement)securityBindingElement).ProtectionTokenParameters;
                // Under secure conversation the bootstrap security element negotiates the session,
                // so it gets the same settings as the outer element.
                if (protectionTokenParameters is SecureConversationSecurityTokenParameters)
                {
                    (protectionTokenParameters as SecureConversationSecurityTokenParameters).RequireCancellation = false;
                    securityBindingElement = (protectionTokenParameters as SecureConversationSecurityTokenParameters).BootstrapSecurityBindingElement;
                    securityBindingElement.LocalClientSettings.DetectReplays = false;
                    securityBindingElement.LocalClientSettings.MaxClockSkew += shiftClockSkew;
                    securityBindingElement.LocalClientSettings.SessionKeyRenewalInterval += shiftClockSkew;
                    securityBindingElement.LocalServiceSettings.DetectReplays = false;
                    securityBindingElement.LocalServiceSettings.MaxClockSkew += shiftClockSkew;
                    securityBindingElement.LocalServiceSettings.SessionKeyRenewalInterval += shiftClockSkew;
                }
            }
            return customBinding;
        }

        /// <summary>
        /// Checks only the issuer distinguished name. A null certificate throws
        /// ArgumentNullException, and any issuer other than exactly CN=centaur throws
        /// SecurityTokenValidationException.
        /// </summary>
        private class CentaurCertificateValidator : X509CertificateValidator
        {
            public override void Validate(X509Certificate2 certificate)
            {
                if (null == certificate)
                    throw new ArgumentNullException("certificate");
                if (certificate.IssuerName.Name != "CN=centaur")
                    throw new SecurityTokenValidationException("Certificate was not issued by a trusted issuer !");
            }
        }

        protected void ForceClose()
        {
            CentaurWebUrlBase = null;

            // Close can throw when the channel is faulted. The exception is swallowed, so the
            // reference is always cleared and a new connect can proceed.
            try
            {
                if (_CentaurService != null)
                    _CentaurService.Close();
            }
            catch
            {
                // Do nothing
            }
            _CentaurService = null;
        }

        protected override void InternalLogin(string aLoginName, string aPassword)
        {
            // Login and logout need an open client from InternalConnect; without one they throw
            // CentaurException instead of calling the service.
            if (_CentaurService == null)
                throw new CentaurException("Connection is not active!");
            // Same contract as the SOAP login: CultureName goes as an info parameter, RetCode 0
            // stores the session id and user name, and any other code throws CentaurLoginException
            // with the server message.
            var response = _CentaurService.CentaurLogin(aLoginName, aPassword,
                                                        new[] {new InfoParam {Name = "CultureName", Value = CultureName}});
            if (response.RetCode == 0)
                SetLoginResult(response.SessionId, response.UserName);
            else
                throw new CentaurLoginException(string.Format("Přihlášení pod zadaným jménem a heslem se nepodařilo: {0}", response.Message));
        }

        protected override void InternalLogout()
        {
            if (_CentaurService == null)
                throw new CentaurException("Connection is not active!");
            _CentaurService.CentaurLogout(SessionId);
        }

        protected override void InternalForceCloseConneciton()
        {
            ForceClose();
        }

        public override void DoExecuteBlockRequest(string aAction, byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed)
        {
            // Unlike the SOAP connection, a missing client throws here; the Connected check that
            // follows reports -1 through the out values instead.
            if (_CentaurService == null)
                throw new CentaurException("Connection is not active!");
            aResponse = new byte[0];
            if (Connected)
            {
                try
                {
                    if (aCompressed)
                    {
                        var filter = new BlockFilterZip();
                        // Blocks go as byte arrays, so compression is just a zip-encode before
                        // sending and a zip-decode of a non-empty reply. A null or empty Data
                        // becomes an empty array.
                        var encoded = filter.BlockEncode(aRequest);
                        var response = _CentaurService.CentaurRequest(SessionId, aAction, encoded, true);
                        aResponseCode = response.RetCode;
                        aResponseMessage = response.Message;
                        if (response.Data != null && response.Data.Length > 0)
                            aResponse = filter.BlockDecode(response.Data);
                        else
                            aResponse = new byte[0];
                    }
                    else
                    {
                        // Uncompressed data passes through in both directions without any filter.
                        var response = _CentaurService.CentaurRequest(SessionId, aAction, aRequest, false);
                        aResponseCode = response.RetCode;
                        aResponseMessage = response.Message;
                        aResponse = response.Data;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions during the call, including service faults, become code -2 with
                    // the exception text.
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
            // Builds a separate client from the freshly parsed url, so this works without
            // connecting. Close is called before returning, and Dispose still runs at the end of
            // the using block.
            using (var s = InternalCreateCentaurService())
            {
                var netinfo = s.GetServerInfo();
                ApplicationInterface.InfoParam[] netparams = null;
                // Params is null when the server sends no list or an empty one.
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
                s.Close();
                return response;
            }
        }

        public override string GetConnectionTypeCode()
        {
            return "wcf";
        }

        public override string GetConnectionTypeName()
        {
            return "WCF služba";
        }

        public override System.Collections.IDictionary GetPropertiesDescription()
        {
            var sResult = new System.Collections.Hashtable {{"url", "URL k Wcf (centaur.svc) službě serveru"}};
            return sResult;
        }
    }
}
