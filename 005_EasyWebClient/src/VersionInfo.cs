/*
 * Describes one version of an item: its guids, language, version string, creation and modification
 * times, active flag and note. The constructor normalizes input: the language is corrected to a
 * language or the "any" identifier, DateTime.MinValue as Modified becomes null, and the version
 * string is parsed into System.Version. IComparable orders active versions first, then by language
 * ordinally, then by version ascending.
 */
using System;
using EasyWeb.Interfaces;

namespace EasyWeb.Client
{
    public class VersionInfo : IComparable
    {

        private string _Lang;
        private DateTime? _Modified;
        private Version _Version;

        protected VersionInfo() { }

        public VersionInfo(Guid aGuidItem, Guid aGuidVersion, string aLang, string aVersionStr, DateTime aCreated, DateTime? aModified, bool aIsActive, string aNote)
        {
            this.GuidItem = aGuidItem;
            this.GuidVersion = aGuidVersion;
            this._Lang = EwUtils.LangOrAnyCorrection(aLang);
            this.VersionStr = aVersionStr;
            this.Created = aCreated;
            this._Modified = aModified;
            // MinValue is treated as never modified.
            if (this._Modified == DateTime.MinValue) this._Modified = null;
            this.IsActive = aIsActive;

            // "1.2" parses to 1.2; null or a non-numeric string falls back to 0.0 instead of
            // throwing.
            try { this._Version = new Version(aVersionStr); }
            catch { this._Version = new Version(0, 0); }

            this.Note = aNote;
        }



        public System.Guid GuidItem { get; protected set; }

        public System.Guid GuidVersion { get; protected set; }

        public string Lang
        {
            get { return _Lang; }
            protected set { _Lang = value; }
        }

        public string VersionStr { get; protected set; }

        public DateTime Created { get; protected set; }

        public DateTime? Modified
        {
            get { return _Modified; }
            protected set { _Modified = value; }
        }

        /// <summary>
        /// Publicly settable and part of the sort order, so changing it can reorder a sorted list.
        /// </summary>
        public bool IsActive { get; set; }

        public Version Version
        {
            get { return _Version; }
            protected set { _Version = value; }
        }

        public string Note { get; protected set; }

        #region IComparable Members

        int IComparable.CompareTo(object o)
        {
            VersionInfo vi2 = (VersionInfo)o;
            // Arguments are reversed so that true sorts before false. Example: an active "en" 1.0
            // comes before an inactive "de" 2.0. A non-VersionInfo argument throws on the cast.
            int retval = vi2.IsActive.CompareTo(this.IsActive);
            if (retval == 0)
            {
                retval = String.Compare(this._Lang, vi2._Lang, StringComparison.Ordinal);
                if (retval == 0)
                { retval = this._Version.CompareTo(vi2._Version); }
            }
            return retval;
        }

        #endregion
    }
}
