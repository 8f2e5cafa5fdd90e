using System;
using System.IO;
using System.Xml;
using System.Text;
using Tortadex.Application.StateStorage;
using Tortadex.Application.Properties;
using Zenrilin;

namespace Tortadex.Application
{
	/// <summary>
	/// Configuration settings for whole system
	/// </summary>
	public class GlobalConfiguration
	{	
		/// <summary>
		/// Create empty configuration file
		/// </summary>
		static internal void CreateEmpty()
		{
            FileStateStorage fStSt = new FileStateStorage(_stateStorageRootElementName);          
            fStSt.CreateEmpty(ConfigurationStatesFile);
		}		

		
		/// <summary>
		/// Static configuration.
		/// </summary>
		internal GlobalConfiguration()
		{
            _StateStorage = new FileStateStorage(_stateStorageRootElementName);            
			try
			{
                _StateStorage.OpenStorage(ConfigurationStatesFile);
			}
			catch (XmlException ex)
			{
                throw new TortadexConfigurationException(Resources.GlobalConfiguration_LoadFileXmlExceptionMessage, ex);
			}
			catch (Exception ex)
			{
                throw new TortadexConfigurationException(Resources.GlobalConfiguration_LoadFileUnexpectedExceptionMessage, ex);
			}
            // Flush runs right after opening, while the storage is still held. Open errors are
            // wrapped so callers see one configuration exception type.
            this._StateStorage.Flush();
		}
		/// <summary>
		/// The finaliser closes the storage on whatever thread the garbage collector uses; there is
		/// no explicit dispose.
		/// </summary>
		~GlobalConfiguration()
		{
            try
            {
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
			get {
                // Plain concatenation, so DataPath must end with a directory separator.
                return TortadexApplication.DataPath + "configuration.xml"; 
            }
		}
		
        private static readonly string _stateStorageRootElementName = "icarus_global_configuration";		
		
		/// <summary>
		/// Configuration options with permanent written in file
		/// </summary>
		public IStateStorage Storage
		{
			get{return this._StateStorage;}			
		}
        private IStateStorage _StateStorage;
        /// <summary>
        /// Pro posilani textu mezi klientem zonou a serverem budou pouzivany vychozi nastaveni.       
        /// </summary>
        public System.Text.Encoding DefaultEncoding { 
            get { 
                return System.Text.Encoding.UTF8;
            } 
        }
	}
	
}
