/*
 * Holds criteria for choosing a version: a version guid, a version string and a language code,
 * each paired with a Match flag. All flags start false, the guid starts as Guid.Empty and both
 * strings start empty. The setters store values as given, with no checks and no link between a
 * value and its flag.
 */
using System;

namespace EasyWeb.Client
{
    public class VersionSelectContext
    {
        private bool _MatchGuidVersion;
        private bool _MatchVersion;
        private bool _MatchLanguageCode;
        private Guid _GuidVersion = Guid.Empty;
        private string _Version = "";
        private string _LanguageCode = "";

        public VersionSelectContext()
        {

        }

        public Guid GuidVersion
        {
            get { return this._GuidVersion; }
            set { this._GuidVersion = value; }
        }

        public bool MatchGuidVersion
        {
            get { return this._MatchGuidVersion; }
            set { this._MatchGuidVersion = value; }
        }

        public string Version
        {
            get { return this._Version; }
            set { this._Version = value; }
        }

        public bool MatchVersion
        {
            get { return this._MatchVersion; }
            set { this._MatchVersion = value; }
        }

        public string LanguageCode
        {
            get { return this._LanguageCode; }
            set { this._LanguageCode = value; }
        }

        public bool MatchLanguageCode
        {
            get { return this._MatchLanguageCode; }
            set { this._MatchLanguageCode = value; }
        }
    }
}
