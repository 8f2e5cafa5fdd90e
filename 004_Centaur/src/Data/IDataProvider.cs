/*
 * Opens connections from a connection string; reports default isolation and server type.
 */
using System.Data;


namespace Centaur.Data
{
	public interface IDataProvider
	{
        IDataConnection OpenConnection(string aConnectionString);
		IsolationLevel DefaultIsolationLevel { get; }
		SqlServerType SqlServerType { get; }

    }
}
