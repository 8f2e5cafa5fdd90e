/*
 * A connection that delegates to one of several registered transports, chosen by the
 * 'connection_type' value in its connection string. Connecting clears the current choice and
 * resolves the type code through Connections. It copies the connection string and credentials into
 * the chosen transport and sets its Connected. The transport's AfterConnect and BeforeDisconnect
 * events are re-raised as this provider's own. Session details, Ping and block requests are read
 * from or passed to the active transport, with neutral results when none is chosen.
 */
using System.ComponentModel;
using Centaur.ApplicationInterface;
using Zenrilin.Data;

namespace Centaur.Client;

[ToolboxItem(true)]
[DesignerCategory("code")]
public class CentaurConnectionProvider : Component, ICentaurConnection
{

	private CentaurModuleProvider _SystemModuleProvider;

	private ICentaurConnection _ActiveConnection;

	private bool _ParseUserAndPass;

	private readonly CentaurConnectionTypeInfoList _Connections = new CentaurConnectionTypeInfoList();

	private string _ConnectionString = string.Empty;

	private string _LoginName = string.Empty;

	private string _Password = string.Empty;

	public CentaurConnectionProvider(IContainer container)
	{
		container.Add(this);
		CodeInit();
	}

	public CentaurConnectionProvider()
	{
		CodeInit();
	}

	private void CodeInit()
	{
		_SystemModuleProvider = new CentaurModuleProvider();
		_SystemModuleProvider.Connection = this;
		_SystemModuleProvider.ModuleName = "system";
	}

	/// <summary>
	/// A linear search with case-sensitive string equality; the first entry with a matching code
	/// wins, and null means no match.
	/// </summary>
	public CentaurConnectionTypeInfo this[string idx]
	{
		get
		{
			CentaurConnectionTypeInfo result = null;
			foreach (CentaurConnectionTypeInfo connection in _Connections)
			{
				if (connection.ConnectionTypeCode == idx)
				{
					result = connection;
					break;
				}
			}
			return result;
		}
	}

	protected ICentaurConnection ActiveConnection
	{
		get
		{
			return _ActiveConnection;
		}
		// Handlers move from the old connection to the new one, so only the current transport's
		// events are forwarded and none are attached twice.
		set
		{
			if (_ActiveConnection != null)
			{
				_ActiveConnection.AfterConnect -= ActiveConnectionAfterConnect;
				_ActiveConnection.BeforeDisconnect -= ActiveConnectionBeforeDisconnect;
			}
			_ActiveConnection = value;
			if (_ActiveConnection != null)
			{
				_ActiveConnection.AfterConnect += ActiveConnectionAfterConnect;
				_ActiveConnection.BeforeDisconnect += ActiveConnectionBeforeDisconnect;
			}
		}
	}

	private void ActiveConnectionBeforeDisconnect(ICentaurConnection aConnection)
	{
		DoBeforeDisconnect();
	}

	private void ActiveConnectionAfterConnect(ICentaurConnection aConnection)
	{
		DoAfterConnect();
	}

	[Category("Centaur")]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
	public CentaurConnectionTypeInfoList Connections => _Connections;

	[DefaultValue("")]
	[Category("Centaur")]
	public string ConnectionString
	{
		get
		{
			return _ConnectionString;
		}
		set
		{
			// Settings are copied into the transport only when it is resolved, so changes made
			// while connected take effect at the next connect.
			_ConnectionString = value;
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
			_LoginName = value;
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
			_Password = value;
		}
	}

	[Category("Centaur")]
	public string UserName
	{
		get
		{
			if (ActiveConnection != null)
			{
				return ActiveConnection.UserName;
			}
			return string.Empty;
		}
	}

	[Category("Centaur")]
	public string SessionId
	{
		get
		{
			if (ActiveConnection != null)
			{
				return ActiveConnection.SessionId;
			}
			return string.Empty;
		}
	}

	[Browsable(false)]
	public string CentaurWebUrlBase
	{
		// Reads empty string when no transport is active, whereas the transport itself reads null
		// while disconnected.
		get
		{
			if (ActiveConnection != null)
			{
				return ActiveConnection.CentaurWebUrlBase;
			}
			return string.Empty;
		}
	}

	[Category("Centaur")]
	[DefaultValue(false)]
	[RefreshProperties(RefreshProperties.All)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public bool Connected
	{
		get
		{
			if (ActiveConnection != null)
			{
				return ActiveConnection.Connected;
			}
			return false;
		}
		set
		{
			// Connected reads false when no transport is active, so the disconnect branch below is
			// reached only with a non-null ActiveConnection.
			if (Connected == value)
			{
				return;
			}
			if (value)
			{
				// Clearing first forces a new lookup from the current connection string, because
				// SetActiveConnectionFromConnectionString returns early while a transport is set.
				ActiveConnection = null;
				SetActiveConnectionFromConnectionString();
				if (ActiveConnection != null)
				{
					ActiveConnection.Connected = true;
				}
			}
			else
			{
				ActiveConnection.Connected = false;
				ActiveConnection = null;
			}
		}
	}

	public bool Ping()
	{
		if (ActiveConnection == null)
		{
			return false;
		}
		return ActiveConnection.Ping();
	}

	/// <summary>
	/// Returns early if a transport is already active. For example, with
	/// "connection_type=remoting;url=…" the indexer finds the "remoting" entry, and its
	/// GetConnection result becomes active. A missing key, an unregistered code, or a null
	/// connection each throw CentaurClientException.
	/// </summary>
	public void SetActiveConnectionFromConnectionString()
	{
		if (ActiveConnection != null)
		{
			return;
		}
		ConnectionStringParser connectionStringParser = new ConnectionStringParser(_ConnectionString);
		if (!connectionStringParser.Contains("connection_type"))
		{
			throw new CentaurClientException("Can't find 'connection_type' property in connection string!");
		}
		string text = connectionStringParser["connection_type"];
		CentaurConnectionTypeInfo centaurConnectionTypeInfo = this[text];
		if (centaurConnectionTypeInfo != null)
		{
			ActiveConnection = centaurConnectionTypeInfo.ConnectionType.GetConnection();
		}
		else
		{
			throw new CentaurClientException($"There is not any connection type registred with identifier '{text}'!");
		}
		if (ActiveConnection != null)
		{
			// The transport's own setters ignore these values while it is connected.
			ActiveConnection.ConnectionString = _ConnectionString;
			ActiveConnection.ParseUserAndPass = _ParseUserAndPass;
			ActiveConnection.LoginName = _LoginName;
			ActiveConnection.Password = _Password;
			return;
		}
		throw new CentaurClientException($"Can't create connection type '{text}'!");
	}

	public void DoExecuteBlockRequest(string aAction, byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed)
	{
		if (ActiveConnection != null)
		{
			ActiveConnection.DoExecuteBlockRequest(aAction, aRequest, out aResponse, out aResponseCode, out aResponseMessage, aCompressed);
			return;
		}
		// With no transport selected, the result is code -3 and an empty response, not an
		// exception.
		aResponse = new byte[0];
		aResponseCode = -3;
		aResponseMessage = "No any connection type selected!";
	}

	public ResponseServerInfo GetServerInfo()
	{
		// May resolve a transport without logging in, so server info can be read before
		// connecting.
		SetActiveConnectionFromConnectionString();
		if (ActiveConnection != null)
		{
			return ActiveConnection.GetServerInfo();
		}
		throw new CentaurClientException("No any connection type selected in CentaurConnectionProvider!");
	}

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

	[DefaultValue(false)]
	[Category("Centaur")]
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

	[Browsable(false)]
	public CentaurModuleProvider SystemModuleProvider => _SystemModuleProvider;
}
