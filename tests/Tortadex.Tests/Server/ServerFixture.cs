using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Centaur.Client;
using Centaur.Client.Connections.centaur_rpc;

namespace Tortadex.Tests.Server
{
	/// <summary>
	/// The application server stand-in started as its own process on 127.0.0.1 and a free port,
	/// with a fresh data folder, and a connection provider set up as the program's CentaurProvider.
	/// </summary>
	public sealed class ServerFixture : IDisposable
	{
		private readonly Process _Server;
		public readonly string DataPath = Path.Combine(Path.GetTempPath(), "centaur-test-" + Guid.NewGuid().ToString("N"));
		public readonly int Port;

		public ServerFixture()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			Port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop();
			var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CentaurServer.exe");
			_Server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" --port {Port} --data \"{DataPath}\"") {
				UseShellExecute = false, RedirectStandardOutput = true });
			var line = _Server.StandardOutput.ReadLine();
			if (line == null || !line.StartsWith("listening"))
				throw new InvalidOperationException("The server stand-in did not start: " + line);
		}

		public CentaurConnectionProvider Connect(string login, string password)
		{
			var provider = new CentaurConnectionProvider();
			provider.Connections.Add(new CentaurConnectionTypeInfo(new CentaurConnectionRpc(), "rpc"));
			provider.ConnectionString = $"connection_type=rpc;url=http://127.0.0.1:{Port}";
			provider.LoginName = login;
			provider.Password = password;
			provider.Connected = true;
			return provider;
		}

		/// <summary>
		/// Connects the program's own CentaurProvider, as the login dialog does, with the connection
		/// string kept in the global configuration.
		/// </summary>
		public void ConnectApplication(string login, string password)
		{
			global::Tortadex.Application.TortadexApplication.GlobalConfiguration.Storage.Write("/centaur_connection", "connection_string", $"connection_type=rpc;url=http://127.0.0.1:{Port}");
			var provider = global::Tortadex.CentaurClient.CentaurProvider.Instance;
			provider.Connected = false;
			provider.LoginName = login;
			provider.Password = password;
			provider.Connected = true;
		}

		public void Dispose()
		{
			if (!_Server.HasExited)
				_Server.Kill();
			_Server.WaitForExit(5000);
			try { Directory.Delete(DataPath, true); } catch (IOException) { }
		}
	}
}
