using System;
using System.Threading;

using Tortadex.Application;


namespace Tortadex.CentaurClient
	{
	/// <summary>
	/// Helper class to alive periodically the connection, avoiding locked connections of user inactivity,
	/// this condition maybe happen if user has a database connection pooling with access to a remote database.
	/// </summary>
	internal static class ConnectionTickerDaemon
		{
		// Thread for enviroment ticks
		private static Thread _ThreadTicks;

		/// <summary>
		/// Both stay null while disconnected; the ping loop treats a null next time as "not
		/// scheduled yet".
		/// </summary>
		private static DateTime? _LastConnectionPing = null;
		private static DateTime? _NextConnectionPing = null;

		/// <summary>
		/// Initializes internal managment.
		/// </summary>
		internal static void Init()
			{
			// A second call does nothing, so only one ping thread ever runs.
			if (_ThreadTicks != null)
				{
				return;
				}
			Logger.Write(LogLevel.Debug, "Starting connection tick daemon thread ...");
			try
				{
				// Inicializa el hilo de pings de la conexión
				if (_ThreadTicks == null)
					{
					_ThreadTicks = new Thread(ThreadTicksMethodExecution);
					_ThreadTicks.Name							= "CentaurConnection Ping";
					_ThreadTicks.Priority						= ThreadPriority.BelowNormal;
					// Background so the endless loop never keeps the process alive at exit.
					_ThreadTicks.IsBackground					= true;
					_ThreadTicks.Start();
					}
				}
			catch (Exception e)
				{
				Logger.Write(LogLevel.Error, "Error in connection tick daemon thread initializing ...", e);				
				}
			}

		/// <summary>
		/// Metodo de ejecución de TickThread
		/// </summary>
		private static void ThreadTicksMethodExecution()
			{
			while (true)
				{
				// Periodo de espera entre chequeos
				Thread.Sleep(1000);
				// Dropping the schedule on disconnect makes the next connection wait a full five
				// minutes before its first ping.
				if (!CentaurProvider.Connection.Connected)
					{
					_LastConnectionPing = null;
					_NextConnectionPing = null;
					}

				if (_NextConnectionPing == null && CentaurProvider.Connection.Connected)
					{
					// First ping is scheduled five minutes after the connection is seen, e.g. seen
					// at 10:00:00 gives a ping near 10:05:00 (checked once a second).
					_NextConnectionPing = DateTime.Now.AddMinutes(5);
					}

				if (_NextConnectionPing != null)
					{
					if (_NextConnectionPing < DateTime.Now)
						{
						// Connection Ping
						DoConnectionPing();
						}
					}
				}
			}

		/// <summary>
		/// Execute connection ping.
		/// </summary>
		private static void DoConnectionPing()
			{
			if (_NextConnectionPing == null)
				{
				return;
				}

			try
				{
				// Rescheduled before pinging so a failing Ping is retried only after another five
				// minutes, not every second.
				_NextConnectionPing = DateTime.Now.AddMinutes(5);
				if (CentaurProvider.Connection.Connected)
					{
					CentaurProvider.Connection.Ping();
					_LastConnectionPing = DateTime.Now;
					}
				}
			catch
				{
				// Don't control
				}
			}
		}
	}
