/*
 * A connection provider that comes with its transports already registered, so a connection string
 * only has to name one of the type codes set up in the constructor.
 */
using System;
using System.ComponentModel;
using Centaur.Client.Connections.centaur_rpc;

namespace Centaur.Client;

[ToolboxItem(true)]
[DesignerCategory("code")]
public class CentaurConnection : CentaurConnectionProvider
{
	[Obsolete]
	private readonly CentaurConnectionWcf _ConnectionWcf = new CentaurConnectionWcf();

	private readonly CentaurConnectionSoap _ConnectionSoap = new CentaurConnectionSoap();

	private readonly CentaurConnectionRemoting _ConnectionRemoting = new CentaurConnectionRemoting();

	private readonly CentaurConnectionRpc _ConnectionRpc = new CentaurConnectionRpc();

	public CentaurConnection()
	{
		// Each code maps to one preconfigured transport instance, and lookup by code returns the
		// first match, so these five codes are what 'connection_type' may contain. 'soap' and
		// 'asmx' share the same _ConnectionSoap instance.
		base.Connections.Add(new CentaurConnectionTypeInfo(_ConnectionRpc, "rpc"));
		base.Connections.Add(new CentaurConnectionTypeInfo(_ConnectionWcf, "wcf"));
		base.Connections.Add(new CentaurConnectionTypeInfo(_ConnectionSoap, "soap"));
		base.Connections.Add(new CentaurConnectionTypeInfo(_ConnectionSoap, "asmx"));
		base.Connections.Add(new CentaurConnectionTypeInfo(_ConnectionRemoting, "remoting"));
	}

	/// <summary>
	/// The inherited list is hidden from the property browser and from designer serialization.
	/// </summary>
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	protected CentaurConnectionTypeInfoList Connections => base.Connections;
}
