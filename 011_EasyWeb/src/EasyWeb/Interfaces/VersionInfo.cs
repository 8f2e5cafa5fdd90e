/*
 * Holds an identifier, version, language and active flag for a record. Values come either from
 * defaults (empty Guid, version 1.0, the any-language identifier, active) or from the current row
 * of a data reader.
 */
using System;
using System.Data;
using Zenrilin;


namespace EasyWeb.Interfaces
{
    public class VersionInfo
    {
        Guid _Guid = Guid.Empty;
        Version _Version = new Version(1, 0);
        string _Lang = EwUtils.LangAnyIdentifier;
        bool _Active = true;

        public VersionInfo()
        {
        }

        public VersionInfo(IDataReader aReader)
        {
            // These casts throw if a column is DBNull or of another type, and the Version
            // constructor throws on text that is not a version string.
            _Guid = (Guid)aReader["Id"];
            _Version = new Version(Convert.ToString(aReader["Version"]));
            _Lang = Convert.ToString(aReader["Lang"]).Trim();
            _Active = (bool)aReader["IsActive"];
        }

        public Guid Guid
        {
            get { return _Guid; }
            set { _Guid = value; }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; }
        }

        public Version Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        public string Lang
        {
            get { return _Lang; }
            set { _Lang = value; }
        }
    }
}
