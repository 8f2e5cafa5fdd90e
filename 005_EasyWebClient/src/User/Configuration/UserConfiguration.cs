/*
 * Holds the user's configuration as XmlProperties backed by an XML file in the active user
 * profile. One instance is created by the static constructor and reached through Instance. The
 * properties are read lazily from the file and cached; saving writes the file, drops the cache and
 * raises XmlPropertiesConfigurationChanged, so the next read comes from disk. Cached derived
 * values such as UserLanguage are cleared whenever the properties are reloaded or saved.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using Tortadex.Application.Profiles;
using System.Collections.Generic;
using System.Linq;

namespace EasyWeb.Client.User.Configuration
{
    public class UserConfiguration
    {
        #region Private Fields

        private static string _UserConfigurationFileName = @"user_configuration.xml";
        private XmlProperties _XmlProperties;
        private string _UserLanguage;
        private static string _UserConfigurationFilePath
        {
            get
            {
                return UserProfile.ActiveProfile.ProfilePath +
                       _UserConfigurationFileName;
            }
        }

        #endregion Private Fields

        #region Public Properties

        public static string NameOfMainPropertiesNamedDataFile = "properties";

        public XmlProperties XmlProperties
        {
            get
            {
                // Null means not loaded yet; a missing file yields empty properties rather than an
                // error.
                if (_XmlProperties == null)
                {
                    var aUserConfigurationFile = new FileInfo(_UserConfigurationFilePath);
                    if (aUserConfigurationFile.Exists)
                    {
                        byte[] aUserConfigurationFileContents;
                        using (
                            FileStream aUserConfigurationFileStream = aUserConfigurationFile.Open(FileMode.Open,
                                FileAccess.Read,
                                FileShare.Read))
                        {
                            aUserConfigurationFileContents = new byte[aUserConfigurationFileStream.Length];
                            aUserConfigurationFileStream.Read(aUserConfigurationFileContents, 0,
                                aUserConfigurationFileContents.Length);
                        }
                        _XmlProperties = new XmlProperties(aUserConfigurationFileContents);
                    }
                    else
                    {
                        _XmlProperties = new XmlProperties();
                    }
                }

                return _XmlProperties;
            }
        }

        public string UserLanguage
        {
            get
            {
                if (_UserLanguage == null)
                {
                    // Read once from the main element's user_language attribute, trimmed, and
                    // cached until the properties are reset.
                    _UserLanguage = XmlProperties["main/@user_language"].Trim();
                }
                return _UserLanguage;
            }
            set { _UserLanguage = value; }
        }

        #endregion Public Properties

        #region Singleton

        private static UserConfiguration _Instance;

        public static UserConfiguration Instance
        {
            get { return _Instance; }
        }

        /// <summary>
        /// Runs once per type, so Instance is set before any member of the class is used.
        /// </summary>
        static UserConfiguration()
        {
            new UserConfiguration();
        }

        private UserConfiguration()
        {
            if (_Instance == null)
            {
                _Instance = this;
                InitUserConfiguration();
            }
            else
            {
                // A second construction throws, so only the instance built by the static
                // constructor exists.
                throw new EasyWebClientException(Properties.Resources.Exception_Project_Singleton);
            }
        }

        #endregion Singleton

        #region Private Methods

        private void InitUserConfiguration()
        {
            XmlPropertiesReload();
        }

        public event XmlPropertiesConfigurationChangedHandler XmlPropertiesConfigurationChanged;

        /// <summary>
        /// Clears every value derived from the properties and notifies subscribers that the
        /// configuration changed.
        /// </summary>
        private void ResetXmlPropertiesCachedItems()
        {
            _UserLanguage = null;
            if (XmlPropertiesConfigurationChanged != null)
                XmlPropertiesConfigurationChanged();
        }

        private void DataStoreAfter(NamedDataFiles aDataFiles)
        {
            // Dropping the cache makes the next XmlProperties read come from the file just
            // written.
            _XmlProperties = null;
            ResetXmlPropertiesCachedItems();
        }

        public void SaveData(NamedDataFile[] namedDataFiles)
        {
            foreach (var aNamedDataFile in namedDataFiles)
            {
                if (aNamedDataFile.DataName == NameOfMainPropertiesNamedDataFile)
                {
                    // Only the main properties file is stored, by name.
                    XmlPropertiesSave(aNamedDataFile.DataAsByteArray);
                }
                else
                {
                    throw new NotImplementedException();
                }
            }

            DataStoreAfter(new NamedDataFiles(namedDataFiles));
        }

        private void XmlPropertiesSave(byte[] dataAsByteArray)
        {
            _XmlProperties = new XmlProperties(dataAsByteArray);
            var aUserConfigurationFile = new FileInfo(_UserConfigurationFilePath);
            // GetDirectoryName of a path ending in a separator gives the directory itself, for
            // example "C:\p\" becomes "C:\p"; CreateDirectory does nothing if it exists.
            Directory.CreateDirectory(Path.GetDirectoryName(UserProfile.ActiveProfile.ProfilePath));
            // FileMode.Create truncates an existing file, so the new bytes replace it completely;
            // Flush(true) also pushes them to disk.
            using (var aStream = aUserConfigurationFile.Open(FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
            {
                aStream.Write(dataAsByteArray, 0, dataAsByteArray.Length);
                aStream.Flush(true);
            }
        }

        public void XmlPropertiesReload()
        {
            // Reads the stored file afresh and builds a new XmlProperties instance from its bytes.
            var aUserConfigurationMainNamedDataFile = UserConfigurationDownloadData(NameOfMainPropertiesNamedDataFile);
            if (aUserConfigurationMainNamedDataFile != null)
            {
                _XmlProperties = new XmlProperties(aUserConfigurationMainNamedDataFile.DataAsByteArray);
            }
            else
            {
                _XmlProperties = new XmlProperties();
            }
            ResetXmlPropertiesCachedItems();
        }

        private NamedDataFile UserConfigurationDownloadData(string nameOfNamedDataFile)
        {
            if (nameOfNamedDataFile == NameOfMainPropertiesNamedDataFile)
            {
                // Clearing the cache forces the XmlProperties getter to re-read the file before it
                // is serialized.
                _XmlProperties = null;
                return new NamedDataFile("properties", XmlProperties.AsByteArray, @"text/xml");
            }
            throw new NotImplementedException();
        }

        public IEnumerable<NamedDataFile> LoadDataPrivate(string[] dataFilesToLoad)
        {
            foreach (var df in dataFilesToLoad)
            {
                yield break;
            }
            yield break;
        }

        public NamedDataFile[] LoadData(string[] dataFilesToLoad)
        {
            return LoadDataPrivate(dataFilesToLoad).ToArray();
        }

        #endregion Private Methods
    }
}
