using System.Collections.Generic;
using Centaur.Client;
using System.Net;
using System.Text;
using Centaur.Rpc;
using Centaur.Client.Qx;
using Xunit;
using Zenrilin.Data.Transport;

namespace Tortadex.Tests.Server
{
	/// <summary>
	/// Login, queries and deletes against the server stand-in through the client's own rpc
	/// transport.
	/// </summary>
	public class ServerSessionTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture _Server;

		public ServerSessionTests(ServerFixture server)
		{
			_Server = server;
		}

		private static List<string> SelectLanguages(ICentaurConnection connection)
		{
			var result = new List<string>();
			var query = new QxQuery(connection, "ew_system:EwSysLanguage_select");
			using (var reader = query.ExecuteReader())
				while (reader.Read())
					result.Add((string) reader["Lang"]);
			return result;
		}

		/// <summary>
		/// A CentaurRequest written as the rpc client writes it, with a session id of the caller's.
		/// </summary>
		private ResponseData RawRequest(string session, string action)
		{
			var request = WebRequest.Create($"http://127.0.0.1:{_Server.Port}/centaur/rpc/Application/CentaurRequest");
			request.Method = "POST";
			using (var writer = new TransportWriter(request.GetRequestStream(), Encoding.UTF8))
			{
				writer.WriteString(session);
				writer.WriteString(action);
				writer.WriteByteArray(new byte[0]);
				writer.WriteBoolean(false);
			}
			using (var response = request.GetResponse())
				return new TransportReader(response.GetResponseStream(), Encoding.UTF8).ReadSerializable<ResponseData>();
		}

		[Fact]
		public void LoggedInUserQueriesAndDeletesRows()
		{
			var connection = _Server.Connect("ADMIN", "tortadex");
			Assert.True(connection.Connected);
			Assert.NotEqual("", connection.SessionId);
			Assert.True(connection.Ping());

			Assert.Equal(new[] { "cs", "de", "en" }, SelectLanguages(connection));

			var query = new QxQuery(connection, "ew_system:EwSysLanguage_select") { OutDataTable = new System.Data.DataTable() };
			query.OutDataTable.Columns.Add("Lang", typeof(string));
			query.ExecuteFillDataTable();
			query.ExecuteDeleteTableRow(query.OutDataTable.Select("Lang = 'de'")[0]);
			Assert.Equal(new[] { "cs", "en" }, SelectLanguages(connection));

			var session = connection.SessionId;
			connection.Connected = false;
			Assert.Equal(300, RawRequest(session, "system:info:ping").RetCode);
		}

		[Theory]
		[InlineData("admin", "wrong")]
		[InlineData("nobody", "tortadex")]
		[InlineData("blocked", "tortadex")]
		public void RefusedLoginRaisesLoginException(string login, string password)
		{
			Assert.Throws<CentaurLoginException>(() => _Server.Connect(login, password));
		}
	}
}
