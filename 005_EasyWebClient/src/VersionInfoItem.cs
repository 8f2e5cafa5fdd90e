using System;
using System.Collections.Generic;

using EasyWeb.Client.Properties;


namespace EasyWeb.Client
{
    /// <summary>
    /// Třída pro informace o verzi obsahu
    /// </summary>
    public class VersionInfoItem : VersionInfo
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aGuidItem">Identifikátor podřazeného záznamu</param>
        /// <param name="aReader">Zdroj dat</param>
        public VersionInfoItem(Guid aGuidItem, System.Data.IDataReader aReader) : base()
        {
            this.GuidVersion = (Guid)aReader["Id"];
            this.VersionStr = Convert.ToString(aReader["Version"]);
            // A version text that System.Version cannot parse (empty, one component, non-numeric)
            // falls back to 0.0, so such rows sort as the oldest within their language.
            try { this.Version = new System.Version(this.VersionStr); }
            catch { this.Version = new System.Version(0, 0); }
            this.Lang = Convert.ToString(aReader["Lang"]);
            this.Note = Convert.ToString(aReader["Note"]);
            this.IsActive = (bool)aReader["IsActive"];
            this.Modified = null;
            // Modified stays null when the column is DBNull or not a DateTime; the cast throws and
            // the empty catch swallows it. ModifiedStr then returns an empty string.
            try
            {
                this.Modified = (DateTime)aReader["TsModified"];
            }
            catch { }
            // Unlike TsModified, a missing or DBNull creation date throws here and aborts
            // construction.
            this.Created = (DateTime)aReader["TsCreated"];
        }

        /// <summary>
        /// Datum poslední modifikace
        /// </summary>
        public String ModifiedStr
        {
            get
            {
                return (this.Modified.HasValue ? this.Modified.Value.ToString(Properties.Resources.DateTime_Format_ddMMyyyy_HHmmss) : String.Empty);
            }
        }

        /// <summary>
        /// Datum založení
        /// </summary>
        public String CreatedStr
        {
            get
            {
                return this.Created.ToString(Properties.Resources.DateTime_Format_ddMMyyyy_HHmmss);
            }
        }

        /// <summary>
        /// Textová reprezentace GUID
        /// </summary>
        /// <returns>Textová reprezentace GUID</returns>
        public String GuidStr
        {
            get
            {
                return this.GuidVersion.ToString();
            }
        }
    }

    /// <summary>
    /// Porovnávač VersionInfo
    /// </summary>
    public class VersionInfoItemComparer : IComparer<VersionInfoItem>
    {
        readonly string _LanguageContext;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="aLangContext">Výchozí jazyk verze</param>
        public VersionInfoItemComparer(String aLangContext) : base()
        {
            _LanguageContext = aLangContext;
        }

        /// <summary>
        /// Porovnání instancí <see cref="VersionInfoItem"/>
        /// </summary>
        /// <param name="x">První</param>
        /// <param name="y">Druhý</param>
        /// <returns>Záporné číslo má-li být první před druhým, kladné má-li být za ním a 0 jsou-li rovnocenné</returns>
        public int Compare(VersionInfoItem x, VersionInfoItem y)
        {
            int retval;

            // Aktivní nad neaktivními
            retval = y.IsActive.CompareTo(x.IsActive);

            if (retval == 0)
            {
                //pokud je jedna verze vzhledem k nastavenému prostředí, tak je jiná (primárně pro file server)

                if (x.Lang == _LanguageContext && y.Lang != _LanguageContext)
                    retval = -1;

                if (y.Lang == _LanguageContext && x.Lang != _LanguageContext)
                    retval = 1;

                if (retval == 0)
                {
                    //Podle jazyků
                    retval = String.Compare(x.Lang, y.Lang, StringComparison.Ordinal);

                    if (retval == 0)
                    {
                        // Verze
                        retval = y.Version.CompareTo(x.Version);
                    }
                }
            }

            return retval;
        }
    }
}
