/*
 * Opens the per-user XML state storage file, creating it first on request, and exposes it through
 * Storage; load failures become TortadexConfigurationException, and the finalizer closes the
 * storage.
 */
using System;
using System.IO;
using System.Xml;
using Tortadex.Application.Properties;
using Tortadex.Application.StateStorage;

namespace Tortadex.Application
{
	/// <summary>
	/// Configuration settings for whole system
	/// </summary>
	public class WinUserConfiguration
	{
		/// <summary>
		/// Create empty configuration file
		/// </summary>
		static internal WinUserConfiguration CreateEmpty()
		{
            FileStateStorage fStSt = new FileStateStorage(_stateStorageRootElementName);
            fStSt.CreateEmpty(ConfigurationStatesFile);            
            // The constructor opens the file just created, so the returned configuration reads
            // that new file.
            WinUserConfiguration configuration = new WinUserConfiguration();
			return configuration;
		}		

		
		/// <summary>
		/// Static configuration.
		/// </summary>
		internal WinUserConfiguration()
		{
            _StateStorage = new FileStateStorage(_stateStorageRootElementName);            
			try
			{
                _StateStorage.OpenStorage(ConfigurationStatesFile);
			}
			catch (XmlException ex)
			{
				// XmlException is caught before the general handler so malformed XML gets its own
				// message.
				throw new TortadexConfigurationException(Resources.UserConfiguration_LoadFileXmlExceptionMessage, ex);
			}
			catch (Exception ex)
			{
				throw new TortadexConfigurationException(Resources.UserConfiguration_LoadFileUnexpectedExceptionMessage, ex);
			}
            this._StateStorage.Flush();
		}
		~WinUserConfiguration()
		{
			try
            {
                // Runs on the finalizer thread; the storage reference is cleared even if Close
                // throws.
                this._StateStorage.Close();
            }
            finally
            {
                this._StateStorage = null;
            }
		}
		
		
		
		/// <summary>
		/// Path to configuration file
		/// </summary>
		internal static string ConfigurationStatesFile
		{
			get {return Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + Path.DirectorySeparatorChar + "icarus" + Path.DirectorySeparatorChar + TortadexApplication.ApplicationIdentifier + Path.DirectorySeparatorChar + "user_configuration.xml";}
		}
		
        private static readonly string _stateStorageRootElementName = "icarus_user_configuration";
		
		/// <summary>
		/// Configuration options with permanent written in file
		/// </summary>
		public IStateStorage Storage
		{
			get{return this._StateStorage;}			
		}
        private IStateStorage _StateStorage;
    }
	
}
