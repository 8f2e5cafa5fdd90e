/*
 * Maps SqlServerType values to short lowercase names and to assembly-qualified provider type
 * names, and creates an IDataProvider by loading the named type at run time.
 */
using System;
using Centaur.Data;

namespace Centaur {
	public static class SqlServerTypeUtils {

		public static string SqlServerTypeToString(SqlServerType aType) {
			// Any enum value not listed below keeps 'unknown'.
			string result = "unknown";

			switch (aType) {
				case SqlServerType.SQLite:
					result = "sqlite";
					break;
				case SqlServerType.PostgreSQL:
					result = "postgresql";
					break;
				case SqlServerType.Firebird:
					result = "firebird";
					break;
				case SqlServerType.MySql:
					result = "mysql";
					break;
				case SqlServerType.Access:
					result = "access";
					break;
				case SqlServerType.DB2:
					result = "db2";
					break;
				case SqlServerType.MSSqlServer:
					result = "mssql";
					break;
				case SqlServerType.Oracle:
					result = "oracle";
					break;
			}

			return result;
		}

		public static string SqlServerTypeToProviderClassTypeName(SqlServerType aType) {
			// Only Firebird, MSSqlServer, MySql and SQLite have a provider; every other type
			// returns null, which CreateDataProviderClass turns into an exception.
			string result = null;

			switch (aType) {
				case SqlServerType.Firebird:
					result = @"Centaur.Data.Providers.Firebird.DataProvider, Centaur.Data.Providers.Firebird";
					break;
				case SqlServerType.MSSqlServer:
					result = @"Centaur.Data.Providers.SqlServer.DataProvider, Centaur.Data.Providers.SqlServer";
					break;
				case SqlServerType.MySql:
					result = @"Centaur.Data.Providers.MySql.DataProvider, Centaur.Data.Providers.MySql";
					break;
				case SqlServerType.SQLite:
					result = @"Centaur.Data.Providers.Sqlite.DataProvider, Centaur.Data.Providers.Sqlite";
					break;
				default:
					// Nepodporovany typ
					break;
			}

			return result;
		}

		public static IDataProvider CreateDataProviderClass(SqlServerType aType) {
			var lClassTypeName = SqlServerTypeToProviderClassTypeName(aType);
			if (lClassTypeName == null)
				throw new CentaurException($"Can't find Centaur data provider class type name for requested SqlServerType: {aType.ToString()}");

			// Type.GetType returns null rather than throwing when the provider assembly or type
			// cannot be found, which lands in the check below.
			var lType = Type.GetType(lClassTypeName);
			IDataProvider result = null;
			if (lType != null) {
				// Needs a public parameterless constructor; a type that does not implement
				// IDataProvider leaves result null through the 'as' cast and also throws below.
				result = Activator.CreateInstance(lType) as IDataProvider;
			}

			if (result == null)
				throw new CentaurException($"Can't load IDataProvider from type name '{lClassTypeName}'!");

			return result;
		}

	} // class
} // namespace
