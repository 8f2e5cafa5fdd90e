using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zenrilin.Utils;
using Zenrilin.Web;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Obsahuje některé nástroje pro práci s URL.
    /// </summary>
    public static class UrlUtils
    {
        /// <summary>
        /// Naformatuje předaný string tak, aby mohl být použit jako součást url.
        /// 
        /// <para>Všechny interpunkční znaky a mezery budou nahrazeny pomlčkou.</para>
        /// </summary>
        /// <param name="title">title</param>
        /// <param name="preserveCase">True metoda, zachová původní velikosti znaků, 
        /// false zjednodušení na malá písmena.</param>
        /// <returns>Výsledný řetězec.</returns>
        public static string UrlTitleFormat(string title, bool preserveCase)
        {
            // Diacritics are removed first, so accented letters stay in the slug as plain letters
            // and are not turned into dashes.
            string lTitle = title.RemoveDiacritics();

            StringBuilder lReplacedTitle = new StringBuilder();

            bool lLastWasPunctuation = false;
            foreach (char c in lTitle)
                if (char.IsLetterOrDigit(c))
                {
                    lReplacedTitle.Append(c);
                    lLastWasPunctuation = false;
                }
                else
                {
                    // A run of non-alphanumeric characters collapses to a single dash. For
                    // example, "Hello, World!" becomes "hello-world".
                    if (!lLastWasPunctuation)
                    {
                        lLastWasPunctuation = true;
                        lReplacedTitle.Append("-");
                    }
                }

            if (preserveCase)
                return lReplacedTitle.ToString().Trim('-');
            else
                return lReplacedTitle.ToString().ToLowerInvariant().Trim('-');
        }

        /// <summary>
        /// Naformatuje předaný string tak, aby mohl být použit jako součást url.
        /// 
        /// <para>Všechny interpunkční znaky a mezery budou nahrazeny pomlčkou.</para>
        /// </summary>
        /// <param name="title">title</param>
        /// <returns>Výsledný řetězec.</returns>
        public static string UrlTitleFormat(string title)
        {
            return UrlTitleFormat(title, false);
        }

        /// <summary>
        /// Sestaví URL adresu z aUrlBase a aValues. Normální hodnoty a nastavované 
        /// metodou <see cref="Zenrilin.Web.QueryString.SetParameter"/>. 
        /// </summary>
        /// <param name="aUrlBase">
        /// Adresa URL, obsahuje nejméně název skriptu (stránky), případně cestu.
        /// </param>
        /// <param name="aValues">
        /// Parametry nastavované pomocí <see cref="Zenrilin.Web.QueryString.SetParameter"/> 
        /// do URL.
        /// </param>
        public static string BuildUrlFromUrlBase(string aUrlBase,
                                                 IEnumerable<KeyValuePair<string, object>> aValues)
        {
            // An empty base gives null rather than an empty URL.
            if (string.IsNullOrEmpty(aUrlBase))
                return null;
            else
            {
                QueryString lQS = new QueryString(aUrlBase);

                foreach (KeyValuePair<string, object> lItem in aValues)
                {
                    // Pairs with a null value are skipped, so they leave any parameter of the same
                    // name already in aUrlBase unchanged.
                    if (lItem.Value != null)
                        lQS.SetParameter(Convert.ToString(lItem.Key), Convert.ToString(lItem.Value));
                }

                return lQS.All;
            }
        }

        #region Auto identifier utils

        /// <summary>
        /// Pokusí se odstranit z <paramref name="name"/> všechny znaky, 
        /// které by mohly ztrpodobit <code>LIKE</code> dotaz jako jsou % a návratky.
        /// </summary>
        /// <param name="name">Název referencovaný v automatickém URL generovaném systémem.</param>
        public static string GetUrlAutoIdentifierLike(string name)
        {
            string lNamePattern = @"a-zA-Z0-9/\-_\.";

            // The input is trimmed, whitespace runs become '-', repeated '-' and '.' are
            // collapsed, every character outside letters, digits, '/', '-', '_' and '.' is
            // dropped, and the result is lower-cased. For example, " Ahoj  50% " gives "ahoj-50".
            // Null input throws.
            string lValmi = Regex.Replace(Regex.Replace(Regex.Replace(Regex.Replace(name.RemoveDiacritics().Trim(), "\\s+", "-"), "\\-+", "-"), "\\.+", "."), @"[^" + lNamePattern + "]", "").ToLower();
            return lValmi;
        }

        #endregion

    }
}
