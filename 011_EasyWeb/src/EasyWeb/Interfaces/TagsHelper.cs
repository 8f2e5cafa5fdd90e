using System;
using System.Collections.Generic;
using Zenrilin.Data;
using System.Linq;
using Zenrilin;
using Zenrilin.Utils;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Pracuje s tagy (štýtky).
    /// </summary>
    /// <remarks>
    /// <para>
    /// Štýtky mohou v DB obsahovat textový retezec <c>#tag1# #tag2# #tag3#</c>
    /// pro pozdější selekci odpovídajících/neodpovídajích entit bez nutnosti tvořit
    /// separátní tabulku tagů a odkazovat se na ně.
    /// </para>
    /// </remarks>
    public static class TagsHelper
    {
        /// <summary>
        /// Znaky, které ve vstupním DB slouží jako možná odělovače stýtku pro výslednou DB hodnotu.
        /// </summary>
        public static readonly char[] TagsStringDelimiters = new char[] { ';', ',', ':', '/', '\\', ' ', '\t' };

        /// <summary>
        /// Znak #, používaný pro ohraničení stýtků v DB.
        /// </summary>
        public static readonly char TagDbBoundChar = '#';

        /// <summary>
        /// Převede řreběžcovou vstupní hodnotu na hodnotu ukládanou do DB.
        /// </summary>
        /// <param name="tagsText"><para>
        /// Vstupní řetězec. Odělovače jsou povoleny tyto znaky <see cref="TagsStringDelimiters"/>.
        /// </para>
        /// <para>
        /// Příklad vstupu:
        /// 
        /// <code>Romeo, Julieta,   Tyvrd,strom,  kola</code>
        /// </para>
        /// </param>
        /// <param name="distinct">
        /// Zda má být vrácená hodnota bez duplicit.
        /// </param>
        /// <returns>Např.: <code>#Romeo# #Julieta# #Tyvrd# #strom# #kola#</code></returns>
        public static string ConvertTagsToDbValue(string tagsText, bool distinct = false)
        {
            // The stored form is each tag wrapped in '#' and joined by single spaces. For example,
            // "Romeo, Julieta,,kola" gives "#Romeo# #Julieta# #kola#".
            if (tagsText.IsNullOrEmpty())
                return "";

            var lTags = tagsText.Split(TagsStringDelimiters);

            List<string> lTagsList = new List<string>();

            foreach (var tag in lTags)
            {
                // Any '#' already around a tag is trimmed before wrapping again, so feeding in an
                // already stored value does not double the marks.
                string lTag = tag.Trim().Trim(TagDbBoundChar);

                if(!string.IsNullOrEmpty(lTag))
                    lTagsList.Add(TagDbBoundChar + lTag + TagDbBoundChar);
            }

            // Distinct is case-sensitive, so "#Tag#" and "#tag#" are both kept.
            return string.Join(" ", (distinct) ? lTagsList.Distinct().ToArray() : lTagsList.ToArray());
        }

        /// <summary>
        /// Převede kolekci string na hodnotu ukládanou do DB.
        /// </summary>
        /// <param name="tagsList">Kolekce , z níž bude výsledek vytvořen.
        /// <para>
        /// Neděl se, aby jednotlivé stýtky obsahovali znak <see cref="TagDbBoundChar"/>
        /// </para>
        /// </param>
        /// <param name="distinct">
        /// Zda má být vrácená hodnota bez duplicit.
        /// </param>
        /// <returns>Hodnota převedená do DB</returns>
        /// <example>
        /// <code>#tag1# #tag2# #tag3#</code>
        /// </example>
        public static string ConvertTagsToDbValue(IEnumerable<string> tagsList, bool distinct = false)
        {
            if (tagsList == null)
                return "";

            List<string> lTagsList = new List<string>();

            foreach (var tag in tagsList)
            {
                // Unlike the string overload, this one does not split on delimiters or strip '#'.
                // A tag with a space inside stays as one wrapped tag, and a null element throws.
                string lTag = tag.Trim();

                if(!string.IsNullOrEmpty(lTag))
                    lTagsList.Add(TagDbBoundChar + lTag + TagDbBoundChar);
            }

            return string.Join(" ", (distinct) ? lTagsList.Distinct().ToArray() : lTagsList.ToArray());
        }

        /// <summary>
        /// Převede DB hodnotu pro editační formulář.
        /// </summary>
        /// <param name="tagsDbValue">
        /// Hodnota její DB odbělení mohou být jen bílé znaky, orámovány jsou
        /// díky tomu, že mohou být substringem pro další stýtky.
        /// </param>
        /// <param name="distinct">
        /// Zda má být vrácená hodnota bez duplicit.
        /// </param>
        public static string ConvertTagsFromDbValue(string tagsDbValue, bool distinct = false)
        {
            if (tagsDbValue.IsNullOrEmpty())
                return "";

            // Because the split uses the same delimiter set, a stored tag that contains a
            // delimiter character comes back as separate tags.
            var lTags = tagsDbValue.Split(TagsStringDelimiters);

            List<string> lTagsList = new List<string>();

            foreach (var tag in lTags)
            {
                string lTag = tag.Trim();

                if(!string.IsNullOrEmpty(lTag))
                    lTagsList.Add(lTag.Trim(TagDbBoundChar));
            }

            return string.Join(" ", (distinct) ? lTagsList.Distinct().ToArray() : lTagsList.ToArray());
        }

        /// <summary>
        /// Vrátí v editačním tvaru zadaný řetězec, rozdělený do jednotlivých stýtků.
        /// </summary>
        /// <param name="tagsValue">
        /// Editační řetězec, jehož oddělovače jsou libovolné znaky z <see cref="TagsStringDelimiters "/>
        /// </param>
        public static string[] GetTagsArray(string tagsValue)
        {
            if (tagsValue.IsNullOrEmpty())
                return new string[] { };

            var lTags = tagsValue.Split(TagsStringDelimiters);

            List<string> lTagsList = new List<string>();

            foreach(var tag in lTags)
            {
                // '#' is stripped too, so this accepts both the editing form and the stored form.
                string lTag = tag.Trim().Trim(TagDbBoundChar);

                if(!string.IsNullOrEmpty(lTag))
                    lTagsList.Add(lTag);
            }

            return lTagsList.ToArray();
        }

    }
}
