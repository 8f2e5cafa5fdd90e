/*
 * Tests that connection strings are parsed and that the transport they name becomes the active
 * connection. Each provider test registers two transports under the names "asmx" and "rpc", sets a
 * connection string, calls SetActiveConnectionFromConnectionString and checks which registered
 * instance became active. The parser test checks that names are lowered, spaces trimmed and quoted
 * semicolons kept.
 */
using System;
using System.Collections;
using Centaur.Client;
using Centaur.Client.Connections.centaur_rpc;
using Xunit;
using Zenrilin.Data;

namespace Tortadex.Tests.Centaur
{
	/// <summary>
	/// The connection string as the program's CentaurProvider hands it to CentaurConnectionProvider,
	/// with the transports registered the same way.
	/// </summary>
	public class ConnectionStringTests
	{
		private class Provider : CentaurConnectionProvider
		{
			/// <summary>
			/// Exposes ActiveConnection so the tests can compare it with the exact registered
			/// instance.
			/// </summary>
			public ICentaurConnection Active => ActiveConnection;
		}

		/// <summary>
		/// Fresh transport instances on each call keep the Assert.Same checks tied to this
		/// provider's own objects.
		/// </summary>
		private static Provider CreateProvider(out CentaurConnectionRpc rpc, out CentaurConnectionSoap asmx)
		{
			rpc = new CentaurConnectionRpc();
			asmx = new CentaurConnectionSoap();
			var provider = new Provider();
			provider.Connections.AddRange(new[] {
				new CentaurConnectionTypeInfo(asmx, "asmx"),
				new CentaurConnectionTypeInfo(rpc, "rpc") });
			return provider;
		}

		[Fact]
		public void ParserLowersNamesTrimsAndKeepsQuotedSemicolons()
		{
			var parser = new ConnectionStringParser(" Connection_Type = rpc ; URL='http://127.0.0.1:1/a;b';x=\"y\"");
			Assert.Equal("rpc", parser["connection_type"]);
			Assert.Equal("http://127.0.0.1:1/a;b", parser["url"]);
			Assert.Equal("y", parser["x"]);
			Assert.False(parser.Contains("password"));
			// A trailing semicolon followed by a space adds no empty entry.
			Assert.Equal("rpc", new ConnectionStringParser("connection_type=rpc; ")["connection_type"]);
			// After lowering, "url" and "URL" are the same name, so the parser rejects the string
			// as a duplicate.
			Assert.Throws<ArgumentException>(() => new ConnectionStringParser("url=a;URL=b"));
		}

		[Fact]
		public void ProviderChoosesTheTransportNamedByConnectionType()
		{
			var provider = CreateProvider(out var rpc, out var asmx);
			provider.ConnectionString = "connection_type=rpc;url=http://127.0.0.1:1";
			provider.SetActiveConnectionFromConnectionString();
			Assert.Same(rpc, provider.Active);
			// The chosen transport gets the whole string unchanged, with connection_type still in
			// it.
			Assert.Equal("connection_type=rpc;url=http://127.0.0.1:1", rpc.ConnectionString);

			provider = CreateProvider(out rpc, out asmx);
			provider.ConnectionString = "connection_type=asmx;url=http://127.0.0.1:1/centaur.asmx";
			provider.SetActiveConnectionFromConnectionString();
			Assert.Same(asmx, provider.Active);
		}

		[Fact]
		public void ProviderRefusesMissingOrUnknownConnectionType()
		{
			var provider = CreateProvider(out _, out _);
			provider.ConnectionString = "url=http://127.0.0.1:1";
			Assert.Throws<CentaurClientException>(() => provider.SetActiveConnectionFromConnectionString());
			provider.ConnectionString = "connection_type=carrier_pigeon;url=http://127.0.0.1:1";
			var ex = Assert.Throws<CentaurClientException>(() => provider.SetActiveConnectionFromConnectionString());
			// The unknown type name is carried into the error message.
			Assert.Contains("carrier_pigeon", ex.Message);
		}
	}
}
