/*
 * A base class for a single transport that handles the login and logout sequence and holds the
 * session state. Subclasses override the Internal* hooks. Setting Connected to true runs LogIn:
 * check the connection string, connect, hash the password, log in. SetLoginResult stores the
 * session id, and that id alone decides Connected. Setting it to false runs LogOut, which raises
 * BeforeDisconnect, asks the server to log out, and then tears down locally. The AfterConnect and
 * BeforeDisconnect events let a wrapping CentaurConnectionProvider forward state changes. Ping and
 * DoExecuteBlockRequest are the request entry points once a session exists.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Centaur.ApplicationInterface;
using Centaur.Perms;
using Zenrilin.Data;

namespace Centaur.Client;

[ToolboxItem(false)]
[DesignerCategory("code")]
public class CentaurConnectionBase : Component, ICentaurConnectionType, ICentaurConnection
{
	/// <summary>
	/// A non-empty value means connected; Connected compares it with string.Empty.
	/// </summary>
	private string _SessionId = string.Empty;

	private string _UserName = string.Empty;

	private string _CultureName = string.Empty;

	private string _LoginName = string.Empty;

	private string _Password = string.Empty;

	private bool _ParseUserAndPass;

	private string _ConnectionString = string.Empty;

	private CentaurModuleProvider _SystemModuleProvider;

	/// <summary>
	/// Static, so the certificate callback is installed once per process, not once per connection.
	/// </summary>
	private static bool _CertificateBypasIsSet;

	private string _CentaurWebUrlBase = string.Empty;

	protected ConnectionStringParser ConnectionProperties { get; set; }

	public CentaurConnectionBase(IContainer container)
	{
		container.Add(this);
		CodeInit();
	}

	public CentaurConnectionBase()
	{
		CodeInit();
	}

	/// <summary>
	/// Subclasses call this after a successful server login; a non-empty aSessionId makes Connected
	/// true.
	/// </summary>
	protected void SetLoginResult(string aSessionId, string aUserName)
	{
		_UserName = aUserName;
		_SessionId = aSessionId;
	}

	/// <summary>
	/// The "system" module provider points back at this connection, so system-module calls go
	/// through whichever transport this is.
	/// </summary>
	private void CodeInit()
	{
		_SystemModuleProvider = new CentaurModuleProvider();
		_SystemModuleProvider.Connection = this;
		_SystemModuleProvider.ModuleName = "system";
	}

	[Category("Centaur")]
	[DefaultValue(false)]
	public bool ParseUserAndPass
	{
		get
		{
			return _ParseUserAndPass;
		}
		set
		{
			_ParseUserAndPass = value;
		}
	}

	[Category("Centaur")]
	[DefaultValue("")]
	public string LoginName
	{
		get
		{
			return _LoginName;
		}
		set
		{
			// Ignored while connected, so credentials cannot change under a live session; LogIn
			// itself writes the field directly.
			if (!Connected)
			{
				_LoginName = value;
			}
		}
	}

	[Category("Centaur")]
	[DefaultValue("")]
	public string Password
	{
		get
		{
			return _Password;
		}
		set
		{
			if (!Connected)
			{
				_Password = value;
			}
		}
	}

	[Category("Centaur")]
	[DefaultValue("")]
	public string ConnectionString
	{
		get
		{
			return _ConnectionString;
		}
		set
		{
			if (!Connected)
			{
				_ConnectionString = value;
			}
		}
	}

	[Category("Centaur")]
	public string UserName => _UserName;

	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[DefaultValue(null)]
	[Category("Centaur")]
	public string CultureName
	{
		// Falls back to the current thread's UI culture when nothing was set, and the fallback is
		// not stored, so it follows later culture changes.
		get
		{
			if (!string.IsNullOrEmpty(_CultureName))
			{
				return _CultureName;
			}
			return Thread.CurrentThread.CurrentUICulture.Name;
		}
		set
		{
			if (!Connected)
			{
				_CultureName = value;
			}
		}
	}

	[Category("Centaur")]
	public string SessionId => _SessionId;

	[Browsable(false)]
	public virtual string CentaurWebUrlBase
	{
		get
		{
			// Reads null while disconnected, even if a subclass set a value earlier.
			if (Connected)
			{
				return _CentaurWebUrlBase;
			}
			return null;
		}
		protected set
		{
			_CentaurWebUrlBase = value;
		}
	}

	/// <summary>
	/// Identity is cleared first, so a failed attempt never leaves an old session looking valid.
	/// </summary>
	private bool LogIn()
	{
		_UserName = string.Empty;
		_SessionId = string.Empty;
		// Runs outside the try block, so its exceptions reach the caller unwrapped and skip the
		// forced close.
		InternalCheckConnectionString();
		// When set, credentials come from the connection string and override LoginName and
		// Password. 'password' is required, and 'loginname' wins over 'username' when both are
		// present; for example "loginname=a;username=b" logs in as "a".
		if (_ParseUserAndPass)
		{
			ConnectionStringParser connectionStringParser = new ConnectionStringParser(_ConnectionString);
			if (!connectionStringParser.Contains("username") && !connectionStringParser.Contains("loginname"))
			{
				throw new CentaurClientException("Can't find 'username' or 'loginname' property in connection string!");
			}
			if (!connectionStringParser.Contains("password"))
			{
				throw new CentaurClientException("Can't find 'password' property in connection string!");
			}
			if (connectionStringParser.Contains("loginname"))
			{
				_LoginName = connectionStringParser["loginname"];
			}
			else
			{
				_LoginName = connectionStringParser["username"];
			}
			_Password = connectionStringParser["password"];
		}
		try
		{
			InternalConnect();
			// Only the hash from StdPasswordHash is sent to the transport, never _Password itself.
			string aPassword = StdPasswordHash.HashPassword(_Password);
			InternalLogin(_LoginName, aPassword);
		}
		catch (Exception ex)
		{
			InternalForceCloseConneciton();
			_UserName = string.Empty;
			_SessionId = string.Empty;
			// CentaurClientException and its subclasses such as CentaurLoginException pass through
			// as they are. Any other failure is wrapped with a "Connection failed" prefix and the
			// original kept as the inner exception.
			if (ex is CentaurClientException)
			{
				throw;
			}
			throw new CentaurClientException($"Connection failed: {ex.Message}", ex);
		}
		// AfterConnect fires only when InternalLogin actually set a session id.
		if (Connected)
		{
			DoAfterConnect();
		}
		return Connected;
	}

	private void LogOut(bool aForce)
	{
		// BeforeDisconnect is raised even on a forced logout, while the session id is still
		// readable by handlers.
		DoBeforeDisconnect();
		if (!aForce && Connected)
		{
			// Server logout errors are swallowed, so the local teardown below always runs.
			try
			{
				InternalLogout();
			}
			catch
			{
			}
		}
		InternalForceCloseConneciton();
		_UserName = string.Empty;
		_SessionId = string.Empty;
	}

	private void LogOut()
	{
		LogOut(aForce: false);
	}

	/// <summary>
	/// Sends a fresh GUID to "system:info:ping" and returns true only if the response code is 0 and
	/// the same GUID comes back. Any exception gives false, so Ping never throws.
	/// </summary>
	public virtual bool Ping()
	{
		if (!Connected)
		{
			return false;
		}
		bool pingOk = true;
		try
		{
			Guid guid = Guid.NewGuid();
			CentaurService centaurService = new CentaurService();
			centaurService.Connection = this;
			centaurService.Action = "system:info:ping";
			centaurService.Request.Writer.WriteGuid(guid);
			centaurService.ExecuteRequest();
			if (centaurService.ResponseCode != 0)
			{
				return false;
			}
			Guid echoedGuid = centaurService.Response.Reader.ReadGuid();
			if (guid != echoedGuid)
			{
				return false;
			}
		}
		catch
		{
			pingOk = false;
		}
		return pingOk;
	}

	[DefaultValue(false)]
	[RefreshProperties(RefreshProperties.All)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	[Category("Centaur")]
	public bool Connected
	{
		get
		{
			return _SessionId != string.Empty;
		}
		set
		{
			// Setting the current state again does nothing, so repeated assignments do not log in
			// or out twice.
			if (value == Connected)
			{
				return;
			}
			if (value)
			{
				LogIn();
			}
			else
			{
				LogOut();
			}
		}
	}

	/// <summary>
	/// The default for transports without a request channel: an empty response, code -3 and a
	/// not-implemented message, with no exception.
	/// </summary>
	public virtual void DoExecuteBlockRequest(string aAction, byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed)
	{
		aResponse = new byte[0];
		aResponseCode = -3;
		aResponseMessage = "DoExecuteBlockRequest not implemented!";
	}

	public virtual ResponseServerInfo GetServerInfo()
	{
		throw new CentaurClientException("This connection type does not support GetServerInfo method!");
	}

	protected virtual void InternalCheckConnectionString()
	{
	}

	protected virtual void InternalConnect()
	{
	}

	protected virtual void InternalLogin(string aLoginName, string aPassword)
	{
	}

	protected virtual void InternalLogout()
	{
	}

	/// <summary>
	/// The subclass hook must release transport resources without contacting the server; LogIn's
	/// failure path and LogOut both rely on that.
	/// </summary>
	protected virtual void InternalForceCloseConneciton()
	{
	}

	public virtual string GetConnectionTypeCode()
	{
		return string.Empty;
	}

	public virtual string GetConnectionTypeName()
	{
		return string.Empty;
	}

	public virtual global::System.Collections.IDictionary GetPropertiesDescription()
	{
		return new global::System.Collections.Hashtable();
	}

	/// <summary>
	/// Returns this instance, so a provider reuses the same component each time it resolves this
	/// type.
	/// </summary>
	public virtual ICentaurConnection GetConnection()
	{
		return this;
	}

	[Browsable(false)]
	public CentaurModuleProvider SystemModuleProvider => _SystemModuleProvider;

	[Category("Centaur")]
	public event ConnectionStateChangeHandler AfterConnect;

	protected void DoAfterConnect()
	{
		if (this.AfterConnect != null)
		{
			this.AfterConnect(this);
		}
	}

	[Category("Centaur")]
	public event ConnectionStateChangeHandler BeforeDisconnect;

	protected void DoBeforeDisconnect()
	{
		if (this.BeforeDisconnect != null)
		{
			this.BeforeDisconnect(this);
		}
	}

	/// <summary>
	/// Installs a process-wide ServicePointManager callback the first time any connection calls
	/// this.
	/// </summary>
	protected void SetBypassCertificateCheck()
	{
		if (!_CertificateBypasIsSet)
		{
			ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(BypassCertificateValidation);
		}
		_CertificateBypasIsSet = true;
	}

	/// <summary>
	/// Despite its name, this accepts a server certificate only when there are no SSL policy
	/// errors.
	/// </summary>
	public bool BypassCertificateValidation(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
	{
		return errors == SslPolicyErrors.None;
	}
}
