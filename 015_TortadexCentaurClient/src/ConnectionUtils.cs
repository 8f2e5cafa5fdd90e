using System;
using System.Windows.Forms;
using Tortadex.Application;


namespace Tortadex.CentaurClient
	{
	/// <summary>
	/// Utility class for manage the connection string.
	/// </summary>
	public static class ConnectionUtils
		{
		/// <summary>
		/// Tests a connection string.
		/// </summary>
		/// <param name="aConnectionString">A connection string.</param>
		/// <returns>True if the connection string is valid.</returns>
		public static Boolean TestConnection(String aConnectionString)
			{
			// Only an empty message from the provider counts as success; any other text is shown
			// to the user as the error detail.
			Boolean l_Valid = false;

			var connectionProvider = new CentaurProvider();
			// A new provider per test keeps the test apart from the application's live connection
			// object.
			var msg = connectionProvider.TestConnection(aConnectionString);
			if (msg == String.Empty)
				{
				l_Valid = true;
				// The user is told the result here in both branches, so callers only need the
				// returned flag.
				MessageBox.Show(Properties.Resources.ConnectionUtils_TestConnection_SuccessMessage, Properties.Resources.ConnectionUtils_TestConnection_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			else
				{
				ErrorHandlingManager.ShowMessageBox(Properties.Resources.ConnectionUtils_TestConnection_ErrorMessage, msg);
				}
			return l_Valid;
			}

		/// <summary>
		/// Tests a connection string.
		/// </summary>
		/// <param name="aConnectionString">A connection string.</param>
		/// <param name="aLoginName">A application login name.</param>
		/// <param name="aPassword">A application login password.</param>
		/// <returns>True if the connection string is valid.</returns>
		public static Boolean TestConnection(String aConnectionString, String aLoginName, String aPassword)
			{
			Boolean l_Valid = false;

			var connectionProvider = new CentaurProvider();
			// Same as the single-argument overload but also checks the application login and
			// password.
			var msg = connectionProvider.TestConnection(aConnectionString, aLoginName, aPassword);
			if (msg == String.Empty)
				{
				l_Valid = true;
				MessageBox.Show(Properties.Resources.ConnectionUtils_TestConnection_SuccessMessage, Properties.Resources.ConnectionUtils_TestConnection_Information, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			else
				{
				ErrorHandlingManager.ShowMessageBox(Properties.Resources.ConnectionUtils_TestConnection_ErrorMessage, msg);
				}
			return l_Valid;
			}
		}
	}
