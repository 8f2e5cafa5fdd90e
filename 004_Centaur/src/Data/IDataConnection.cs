/*
 * Database connection that starts transactions, optionally with an isolation level, and exposes
 * its provider, server type and native connection.
 */
using System.Data;

namespace Centaur.Data
{
	public interface IDataConnection: System.IDisposable
    {
		IDataTransaction BeginTransaction(IsolationLevel il, bool aOwnConnection);
		IDataTransaction BeginTransaction(bool aOwnConnection);
        IDataTransaction BeginTransactionNoExplicit(bool aOwnConnection);

		void Close();

		IDataProvider DataProvider { get;}

		SqlServerType SqlServerType {get;}

		object NativeConnection { get;}
    }
}
