using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.ServiceModel.Security.Tokens;

namespace Centaur.Client.Wcf
{
	public static class ServiceInitializer
	{
		
		static EndpointAddress InitEndpoinAddressBase(string aUrl)
		{
			// A URL that is null, relative or malformed throws from the Uri constructor. The
			// client expects the service to present the DNS identity "centaur"; other identities
			// fail when the channel opens.
			return new EndpointAddress(new Uri(aUrl), EndpointIdentity.CreateDnsIdentity("centaur"));
		}

		//
		// Nastaven timout na 1 minutu pro otevření spojení, 10 minut na čtení a zápis.
		//
		static void SetBindingLimits(Binding binding)
		{
			binding.CloseTimeout = new TimeSpan(0, 1, 0);
			binding.OpenTimeout = new TimeSpan(0, 1, 0);
			binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
			binding.SendTimeout = new TimeSpan(0, 10, 0);
		}

		static BasicHttpBinding InitBasicBindingBase()
		{
			var binding = new BasicHttpBinding();
			SetBindingLimits(binding);
			// 4194304 = 4 × 1024 × 1024 bytes. It caps both the whole message and any single
			// array.
			binding.MaxReceivedMessageSize = 4194304; // 4 MB
			binding.ReaderQuotas.MaxDepth = 32;
			binding.ReaderQuotas.MaxArrayLength = 4194304; // 4 MB
			binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
			return binding;
		}

		static WSHttpBinding InitSecureBindingBase()
		{
			var binding = new WSHttpBinding();
			SetBindingLimits(binding);
			binding.MaxReceivedMessageSize = 4194304; // 4 MB
			binding.ReaderQuotas.MaxDepth = 32;
			binding.ReaderQuotas.MaxArrayLength = 4194304; // 4 MB
			// Message security puts a SecurityBindingElement into the binding, which
			// ShiftClockSkew then looks for.
			binding.Security.Mode = SecurityMode.Message;
			binding.HostNameComparisonMode = HostNameComparisonMode.Exact;
		
			return binding;
		}


		/// <summary>
		/// TClient must have a public constructor taking (Binding, EndpointAddress). Without one,
		/// Activator throws MissingMethodException before the null check is reached.
		/// </summary>
		static TClient ClientInitSecureBase<TClient, TInterface>(Binding aBinding, EndpointAddress aEndpoint)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
		  TClient client;
		  var paramsValue = new object[] { aBinding, aEndpoint };
		  client = Activator.CreateInstance(typeof(TClient), paramsValue) as TClient;
		  if (client == null) throw new Exception("Can't create ServiceClient by constructor with params (Binding, EndpointAddress) !");

		  // validate service certificate
		  client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.Custom;
		  // The custom validator replaces the default certificate chain checks for the service
		  // certificate.
		  client.ClientCredentials.ServiceCertificate.Authentication.CustomCertificateValidator = new CentaurCertificateValidator();
		
		  return client;
		}


		 static Binding ShiftClockSkew(Binding binding)
		 {
		   // With the 5 minute skew, widening by 24 hours gives 24 h 5 min.
		   return ShiftClockSkew(binding, TimeSpan.FromHours(24) );

		 }
		     
		 //
		 // Philosophy: NORMALY WE DONT INTENT TO SET ANY TIME SHIFT!!!. IF YOU HAVE PROBLEM THIS MIGHT ME WORKAROUND ONLY!!!!!
		 // Workaround for "The message could not be processed. 
		 // This is most likely because the action '<...>' is incorrect or because the message contains an expired security context token"
		 // If you notice this and you are 100% the time of both central and client machines are correctly set.
		 // Better know. WCF checks if the time you sent (utc) is within 5 min of the service.
		 static Binding ShiftClockSkew(Binding binding, TimeSpan shiftClockSkew)
		 {
		   // CustomBinding works on its own copy of the elements, so the passed binding is left as
		   // it was. Callers must use the returned binding.
		   CustomBinding custom = new CustomBinding(binding);
		   SecurityBindingElement security = custom.Elements.Find<SecurityBindingElement>();
		   if (security != null)
		   {
		     security.LocalClientSettings.DetectReplays = false;
		     // The settings are widened on both the client and service sides, so either side
		     // accepts the larger skew.
		     security.LocalClientSettings.MaxClockSkew += shiftClockSkew;
		     security.LocalClientSettings.SessionKeyRenewalInterval += shiftClockSkew;
		     
		     security.LocalServiceSettings.DetectReplays = false;
		     security.LocalServiceSettings.MaxClockSkew += shiftClockSkew;
		     security.LocalServiceSettings.SessionKeyRenewalInterval += shiftClockSkew;

		     // With Message security on WSHttpBinding this element is symmetric. An element of any
		     // other kind makes this cast throw InvalidCastException.
		     SecurityTokenParameters stp = ((SymmetricSecurityBindingElement)security).ProtectionTokenParameters;
		     if (stp is SecureConversationSecurityTokenParameters)
		     {
		       (stp as SecureConversationSecurityTokenParameters).RequireCancellation = false;
		       // Secure conversation first runs a bootstrap exchange with its own security
		       // element. It gets the same widened settings; otherwise that handshake would still
		       // apply the default skew.
		       security = (stp as SecureConversationSecurityTokenParameters).BootstrapSecurityBindingElement;
		       security.LocalClientSettings.DetectReplays = false;
		       security.LocalClientSettings.MaxClockSkew += shiftClockSkew;
		       security.LocalClientSettings.SessionKeyRenewalInterval += shiftClockSkew;
		       
		       security.LocalServiceSettings.DetectReplays = false;
		       security.LocalServiceSettings.MaxClockSkew += shiftClockSkew;
		       security.LocalServiceSettings.SessionKeyRenewalInterval += shiftClockSkew;
		     }
		   }
		   return custom;
		 }
		
		 
		 static TClient ClientInitBasicBase<TClient, TInterface>(Binding aBinding, EndpointAddress aEndpoint)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
		  TClient client;
		  var paramsValue = new object[] { aBinding, aEndpoint };
		  client = Activator.CreateInstance(typeof(TClient), paramsValue) as TClient;
		  if (client == null) throw new Exception("Can't create ServiceClient by constructor with params (Binding, EndpointAddress) !");
		  return client;
		}


		public static TClient ClientInitSecure<TClient, TInterface>(string aUrl)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			EndpointAddress address;
			WSHttpBinding binding;

			address = InitEndpoinAddressBase(aUrl);
			binding = InitSecureBindingBase();
			// No client credential is sent at message level. Any caller identity must come from
			// the endpoint behaviors added later.
			binding.Security.Message.ClientCredentialType = MessageCredentialType.None;

			// Only the secure path goes through ShiftClockSkew. BasicHttpBinding has no
			// SecurityBindingElement, so it would be left unchanged anyway.
			TClient clientWrapper = ClientInitSecureBase<TClient, TInterface>(ShiftClockSkew(binding), address);
			clientWrapper.Endpoint.Behaviors.Add(new CultureEndpointBehavior());
			return clientWrapper;
		}

		public static TClient ClientInitSecureSession<TClient, TInterface>(string aUrl, string aSession) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			// The culture behavior is added first, so it comes before the session behavior in the
			// Behaviors collection.
			TClient clientWrapper = ClientInitSecure<TClient, TInterface>(aUrl);
			clientWrapper.Endpoint.Behaviors.Add(new CentaurSessionEndpointBehavior(aSession));
			return clientWrapper;
		}

		public static TClient ClientInitSecureAuth<TClient, TInterface>(string aUrl, string aLoginName, string aPassword) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			// The password is hashed here on the client. The PasswordHash variant uses its
			// argument exactly as given, so a raw password passed there is not hashed.
			return ClientInitSecureAuthPasswordHash<TClient, TInterface>(aUrl, aLoginName, Centaur.Perms.StdPasswordHash.HashPassword(aPassword));
		}

		public static TClient ClientInitSecureAuthPasswordHash<TClient, TInterface>(string aUrl, string aLoginName, string aPasswordHash) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			TClient clientWrapper = ClientInitSecure<TClient, TInterface>(aUrl);
			clientWrapper.Endpoint.Behaviors.Add(new CentaurAuthEndpointBehavior(aLoginName, aPasswordHash));
			return clientWrapper;
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitSecure<TClient, TInterface>(string aUrl)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitSecure<TClient, TInterface>(aUrl));
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitSecureSession<TClient, TInterface>(string aUrl, string aSession)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitSecureSession<TClient, TInterface>(aUrl, aSession));
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitSecureAuth<TClient, TInterface>(string aUrl, string aLoginName, string aPassword)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitSecureAuth<TClient, TInterface>(aUrl, aLoginName, aPassword));
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitSecureAuthPasswordHash<TClient, TInterface>(string aUrl, string aLoginName, string aPasswordHash)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitSecureAuthPasswordHash<TClient, TInterface>(aUrl, aLoginName, aPasswordHash));
		}

		public static TClient ClientInitBasic<TClient, TInterface>(string aUrl) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			var address = InitEndpoinAddressBase(aUrl);
			var binding = InitBasicBindingBase();

			TClient clientWrapper = ClientInitBasicBase<TClient, TInterface>(binding, address);
			clientWrapper.Endpoint.Behaviors.Add(new CultureEndpointBehavior());
			return clientWrapper;
		}

		public static TClient ClientInitBasicSession<TClient, TInterface>(string aUrl, string aSession) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			var clientWrapper = ClientInitBasic<TClient, TInterface>(aUrl);
			clientWrapper.Endpoint.Behaviors.Add(new CentaurSessionEndpointBehavior(aSession));
			return clientWrapper;
		}

		public static TClient ClientInitBasicAuth<TClient, TInterface>(string aUrl, string aLoginName, string aPassword) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			// The password is hashed here, just as on the secure path.
			return ClientInitBasicAuthPasswordHash<TClient, TInterface>(aUrl, aLoginName, Centaur.Perms.StdPasswordHash.HashPassword(aPassword));
		}

		public static TClient ClientInitBasicAuthPasswordHash<TClient, TInterface>(string aUrl, string aLoginName, string aPasswordHash) where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			var clientWrapper = ClientInitBasic<TClient, TInterface>(aUrl);
			clientWrapper.Endpoint.Behaviors.Add(new CentaurAuthEndpointBehavior(aLoginName, aPasswordHash));
			return clientWrapper;
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitBasic<TClient, TInterface>(string aUrl)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitBasic<TClient, TInterface>(aUrl));
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitBasicSession<TClient, TInterface>(string aUrl, string aSession)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitBasicSession<TClient, TInterface>(aUrl, aSession));
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitBasicAuth<TClient, TInterface>(string aUrl, string aLoginName, string aPassword)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitBasicAuth<TClient, TInterface>(aUrl, aLoginName, aPassword));
		}

		/// <summary>wrapka na clienta, kterou lze bezpecne použít v usringu, dispozice provede Close u WCF clienta a v pripade chyby Abort</summary>
		public static WcfServiceWrapperDisposable<TClient, TInterface> InitBasicAuthPasswordHash<TClient, TInterface>(string aUrl, string aLoginName, string aPasswordHash)
			where TClient : ClientBase<TInterface>
			where TInterface : class
		{
			return new WcfServiceWrapperDisposable<TClient, TInterface>(ClientInitBasicAuthPasswordHash<TClient, TInterface>(aUrl, aLoginName, aPasswordHash));
		}

		private class CentaurCertificateValidator : X509CertificateValidator
		{
			/// <summary>
			/// Only the issuer distinguished name is compared: an exact, case-sensitive string
			/// match against "CN=centaur".
			/// </summary>
			public override void Validate(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
			{
				// sanity check
				if (certificate == null)
				{
					// WCF reports a validation failure through the exception thrown here.
					throw new ArgumentNullException("certificate");
				}
				// see if certificate was issued by a trusted issuer
				if (certificate.IssuerName.Name != "CN=centaur")
				{
					// Throwing SecurityTokenValidationException makes WCF reject the service
					// certificate, and the channel fails to open.
					throw new SecurityTokenValidationException("Certificate was not issued by a trusted issuer!");
				}
			}
		}
	}
}
