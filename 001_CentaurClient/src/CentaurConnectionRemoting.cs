/*
 * A transport that reaches the server through .NET Remoting. The URL comes from the connection
 * string. Connecting registers TCP and HTTP channels, or reuses ones already registered, and
 * obtains a proxy to ICentaurApplicationInterface with Activator.GetObject. Login, logout and
 * block requests are then calls on that proxy. The proxy reference, _RemObject, is the state they
 * share: InternalConnect creates it, InternalForceCloseConneciton drops it, and
 * DoExecuteBlockRequest uses it only while a session id is set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using Centaur.ApplicationInterface;
using Centaur.BlockFilters;
using Zenrilin.Data;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Tcp;

namespace Centaur.Client;

[ToolboxItem(true)]
[DesignerCategory("code")]
public class CentaurConnectionRemoting : CentaurConnectionBase
{
	private IChannel _TcpChannel;

	private IChannel _HttpChannel;

	private ICentaurApplicationInterface _RemObject;

	public CentaurConnectionRemoting(IContainer container)
	{
		container.Add(this);
	}

	public CentaurConnectionRemoting()
	{
	}

	protected override void InternalCheckConnectionString()
	{
		// Rebuilds ConnectionProperties from the current string each time, so the URL read later
		// matches the string used at connect.
		base.ConnectionProperties = new ConnectionStringParser(base.ConnectionString);
		// CheckPropertyAlias is called for "remotingurl" and "remoting_url" against "url" before
		// the empty check.
		base.ConnectionProperties.CheckPropertyAlias("url", "remotingurl");
		base.ConnectionProperties.CheckPropertyAlias("url", "remoting_url");
		if (base.ConnectionProperties["url"] == string.Empty)
		{
			throw new CentaurClientException("Property 'url' must be set in connection string!");
		}
	}

	private ICentaurApplicationInterface GetRemObject()
	{
		// Installs the process-wide certificate callback before any HTTP channel is used.
		SetBypassCertificateCheck();
		_TcpChannel = new TcpChannel();
		// Channels are registered process-wide under their names; when one already exists, that
		// channel is reused, so repeated connects do not register duplicates.
		if (ChannelServices.GetChannel(_TcpChannel.ChannelName) == null)
		{
			ChannelServices.RegisterChannel(_TcpChannel, ensureSecurity: false);
		}
		else
		{
			_TcpChannel = ChannelServices.GetChannel(_TcpChannel.ChannelName);
		}
		_HttpChannel = new HttpChannel();
		if (ChannelServices.GetChannel(_HttpChannel.ChannelName) == null)
		{
			ChannelServices.RegisterChannel(_HttpChannel, ensureSecurity: false);
		}
		else
		{
			_HttpChannel = ChannelServices.GetChannel(_HttpChannel.ChannelName);
		}
		ICentaurApplicationInterface centaurApplicationInterface = (ICentaurApplicationInterface)Activator.GetObject(typeof(ICentaurApplicationInterface), base.ConnectionProperties["url"]);
		if (centaurApplicationInterface == null)
		{
			throw new CentaurClientException("Can't connect to server!");
		}
		return centaurApplicationInterface;
	}

	/// <summary>
	/// Drops any earlier proxy first, so each connect starts from a fresh proxy.
	/// </summary>
	protected override void InternalConnect()
	{
		InternalForceCloseConneciton();
		_RemObject = GetRemObject();
	}

	protected override void InternalLogin(string aLoginName, string aPassword)
	{
		// The effective culture (set or thread default) is passed as a single "CultureName" info
		// parameter.
		ResponseLogin responseLogin = _RemObject.CentaurLogin(aLoginName, aPassword, new InfoParam[1]
		{
			new InfoParam
			{
				Name = "CultureName",
				Value = base.CultureName
			}
		});
		// RetCode 0 stores the session, which makes Connected true. Any other code throws
		// CentaurLoginException with the server's message, and LogIn rethrows it unwrapped.
		if (responseLogin.RetCode == 0)
		{
			SetLoginResult(responseLogin.SessionId, responseLogin.UserName);
			return;
		}
		throw new CentaurLoginException($"Přihlášení pod zadaným jménem a heslem se nepodařilo: {responseLogin.Message}");
	}

	protected override void InternalLogout()
	{
		_RemObject.CentaurLogout(base.SessionId);
	}

	/// <summary>
	/// Only drops references; the channels stay registered in ChannelServices, which GetRemObject
	/// handles by reusing them.
	/// </summary>
	protected override void InternalForceCloseConneciton()
	{
		_RemObject = null;
		if (_TcpChannel != null)
		{
			_TcpChannel = null;
		}
		if (_HttpChannel != null)
		{
			_HttpChannel = null;
		}
	}

	/// <summary>
	/// Never throws. aResponse always starts as an empty array, -1 means no session, and -2 carries
	/// the text of any exception raised during the call.
	/// </summary>
	public override void DoExecuteBlockRequest(string aAction, byte[] aRequest, out byte[] aResponse, out int aResponseCode, out string aResponseMessage, bool aCompressed)
	{
		aResponse = new byte[0];
		if (base.Connected)
		{
			try
			{
				// The compressed path zips the request with BlockFilterZip, flags it as
				// compressed, and unzips the reply only if it has data; an empty or null reply
				// becomes an empty array.
				if (aCompressed)
				{
					BlockFilterZip blockFilterZip = new BlockFilterZip();
					byte[] array = blockFilterZip.BlockEncode(aRequest);
					ResponseData responseData = _RemObject.CentaurRequest(base.SessionId, aAction, array, Compressed: true);
					aResponseCode = responseData.RetCode;
					aResponseMessage = responseData.Message;
					if (responseData.Data != null && responseData.Data.Length > 0)
					{
						aResponse = blockFilterZip.BlockDecode(responseData.Data);
					}
					else
					{
						aResponse = new byte[0];
					}
				}
				else
				{
					ResponseData responseData2 = _RemObject.CentaurRequest(base.SessionId, aAction, aRequest, Compressed: false);
					aResponseCode = responseData2.RetCode;
					aResponseMessage = responseData2.Message;
					if (responseData2.Data != null)
					{
						aResponse = responseData2.Data;
					}
					else
					{
						aResponse = new byte[0];
					}
				}
			}
			catch (Exception ex)
			{
				aResponseCode = -2;
				aResponseMessage = $"Code exception: {ex}";
			}
		}
		else
		{
			aResponseCode = -1;
			aResponseMessage = "Internal error: Connection is not connected to server!";
		}
	}

	/// <summary>
	/// Reuses the live proxy if there is one; otherwise it validates the string and builds a
	/// temporary proxy that is not stored, so no session or connect state changes.
	/// </summary>
	public override ResponseServerInfo GetServerInfo()
	{
		if (_RemObject != null)
		{
			return _RemObject.GetServerInfo();
		}
		InternalCheckConnectionString();
		return GetRemObject().GetServerInfo();
	}

	/// <summary>
	/// Describes the single 'url' setting this transport reads.
	/// </summary>
	public override global::System.Collections.IDictionary GetPropertiesDescription()
	{
		return new Hashtable { 
		{
			"url",
			"URL k přístupu serverového objektu"
		} };
	}

	public override string GetConnectionTypeCode()
	{
		return "remoting";
	}

	public override string GetConnectionTypeName()
	{
		return "Remoting";
	}
}
