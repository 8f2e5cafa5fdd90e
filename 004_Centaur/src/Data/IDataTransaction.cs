/*
 * Runs work inside a transaction. SQL text with Params can run as a reader, scalar, non-query,
 * data set, table or single row. Rows can also be inserted, updated, deleted and selected by key
 * fields, and ids can be drawn from named generators.
 */
using System.Data;

namespace Centaur.Data
{
	public interface IDataTransaction: System.IDisposable
	{
		IDataConnection DataConnection {get;}

		void Commit();
		void Rollback();

		IDataReader ExecuteReader(string aSqlCommand, Params aParams);
		object ExecuteScalar(string aSqlCommand, Params aParams);
        /// <summary>
        /// Only this execute method takes a timeout argument; it defaults to 0 when callers omit
        /// it, separately from QueryTimeout.
        /// </summary>
        int ExecuteNonQuery(string aSqlCommand, Params aParams, int aTimeout = 0);
		DataSet ExecuteDataSet(string aSqlCommand, Params aParams);
		DataTable ExecuteDataTable(string aSqlCommand, Params aParams);
		bool ExecuteOneRow(string aSqlCommand, Params aParams, Params aOutputData);

		void TableRowInsert(string aTableName, IDataObject[] aFields);
		void TableRowUpdate(string aTableName, IDataObject[] aKeyFields, IDataObject[] aFields);
		void TableRowDelete(string aTableName, IDataObject[] aKeyFields);
		bool TableRowSelect(string aTableName, IDataObject[] aKeyFields, string[] aFieldNames, Params aOutputData);

		int GenerateId(string aGenerator);
		int GenerateId(string aGenerator, int aIncrement);
		int GetGeneratorLastId(string aGenerator);

		int QueryTimeout { get; set; }
    }
}
