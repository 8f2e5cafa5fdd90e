/*
 * Stores parameter values by name, optionally under a group, where each value carries an integer
 * priority. Every access path first runs the IdentifierAliasesTranslate event so subscribers can
 * rename the group or parameter. It then builds a "group/name" key with CalcKey and works on a
 * dictionary that ignores case. Plain SetParam overwrites regardless of priority, while the
 * priority overload replaces a value only when the new priority is strictly higher.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zenrilin.Utils;
using Zenrilin.Xml;

namespace EasyWeb.Interfaces
{
    /// <summary>
    /// Informace o kterou se žádá pomocí události <see cref="PriorityParams.IdentifierAliasesTranslate"/>.
    /// </summary>
    public class PriorityParamsIdentifierAliasesEventArgs : EventArgs
    {
        /// <summary>
        /// Konstruktor. Poskytuje skupinu a jmého parametru.
        /// </summary>
        /// <param name="aGroup">Skupina</param>
        /// <param name="aName">Jméno parametru</param>
        public PriorityParamsIdentifierAliasesEventArgs(string aGroup, string aName)
        {
            // The group and name are the ones the caller passed, before any translation.
            Group = aGroup;
            Name = aName;
        }

        /// <summary>
        /// Obsahuje název skupny vstupního parametru.
        /// </summary>
        public string Group { get; protected set; }

        /// <summary>
        /// Obsahuje jméno parametru vstupního parametru.
        /// </summary>
        public string Name { get; protected set; }

        /// <summary>
        /// <para>
        /// Uživatelem přiřazená nová hodnota (přeládaný název skupiny),
        /// pokud je <c>null</c>, zůstane původní název skupiny.
        /// </para>
        /// </summary>
        public string GroupTranslated { get; set; }

        /// <summary>
        /// <para>
        /// Uživatelem přiřazená nová hodnota (přeládaný název parametru),
        /// pokud je <c>null</c>, zůstane původní název parametru.
        /// </para>
        /// </summary>
        public string NameTranslated { get; set; }
    }


    public class PriorityParams : IEnumerable<PriorityParamsItem>
    {
        /// <summary>
        /// Group and name are joined with "/" so one dictionary holds all groups. A null or empty
        /// group yields just the name, so both address the same entry, and a name "a/b" with no
        /// group lands on the same key as group "a" with name "b".
        /// </summary>
        private string CalcKey(string aGroup, string aParamName)
        {
            // A group containing "/" is refused by throwing, since its key could not be told apart
            // from a group/name split elsewhere.
            if (aGroup != null)
                if (aGroup.Contains('/'))
                    throw new Exception(Properties.Resources.Exception_PriorityParamsItem_ParamGroupIdentifierCannotContainsChar);

            if (string.IsNullOrEmpty(aGroup))
                return aParamName;
            else
                return aGroup.NotNull() + "/" + aParamName;
        }


        #region Get a Set

        public object this[string aParamName]
        {
            get
            {
                return this[null, aParamName];
            }
        }

        public object this[string aGroup, string aParamName]
        {
            get
            {
                // Translation must come before CalcKey, because the key is built from the
                // translated group and name.
                DoIdentifierAliasesTranslate(ref aGroup, ref aParamName);

                PriorityParamsItem item;

                string lKey = CalcKey(aGroup, aParamName);

                // A missing parameter and one stored with a null value both return null; use
                // Contains to tell them apart.
                if (_Params.TryGetValue(lKey, out item))
                    return item.Value;
                else
                    return null;
            }
        }

        public int GetParamPriority(string aParamName)
        {
            return GetParamPriority(null, aParamName);
        }

        public int GetParamPriority(string aGroup, string aParamName)
        {
            DoIdentifierAliasesTranslate(ref aGroup, ref aParamName);

            PriorityParamsItem item;

            string lKey = CalcKey(aGroup, aParamName);

            // A parameter that does not exist reports priority 0.
            if (_Params.TryGetValue(lKey, out item))
                return item.Priority;
            else
                return 0;
        }

        public void SetParam(string aParamName, object aValue)
        {
            SetParam(null, aParamName, aValue);
        }

        public void SetParam(string aGroup, string aParamName, object aValue)
        {
            DoIdentifierAliasesTranslate(ref aGroup, ref aParamName);

            PriorityParamsItem item;

            string lKey = CalcKey(aGroup, aParamName);

            // This overload leaves an existing item's priority untouched and only replaces its
            // value.
            if (_Params.TryGetValue(lKey, out item))
            {
                item.Value = aValue;
            }
            else
            {
                // The item stores the translated group and name, which EnumGroup later compares
                // against.
                item = new PriorityParamsItem(aGroup, aParamName);
                item.Value = aValue;
                _Params[lKey] = item;
            }
        }


        public bool SetParam(string aParamName, object aValue, int aPriority)
        {
            return this.SetParam(null, aParamName, aValue, aPriority);
        }

        public bool SetParam(string aGroup, string aParamName, object aValue, int aPriority)
        {
            DoIdentifierAliasesTranslate(ref aGroup, ref aParamName);

            PriorityParamsItem item;

            string lKey = CalcKey(aGroup, aParamName);

            if (_Params.TryGetValue(lKey, out item))
            {
                // Strictly greater wins: with an existing priority of 5, a new priority of 5
                // returns false and keeps the old value, while 6 replaces both and returns true.
                if (item.Priority < aPriority)
                {
                    item.Value = aValue;
                    item.Priority = aPriority;
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // A parameter not yet present is always accepted, whatever its priority.
                item = new PriorityParamsItem(aGroup, aParamName);
                item.Value = aValue;
                item.Priority = aPriority;

                _Params[lKey] = item;
                return true;
            }
        }

        public int Count { get { return _Params.Count; } }

        #endregion

        #region IEnumerable<PriorityParamsItem> Members

        public IEnumerator<PriorityParamsItem> EnumGroup(string aGroup)
        {
            foreach (PriorityParamsItem item in this)
            {
                // This uses == on the stored group, which is case-sensitive and treats null and ""
                // as different, unlike the case-insensitive key lookup. Items stored with an empty
                // group are therefore not yielded for a null group.
                if (item.Group == aGroup)
                    yield return item;
            }
        }

        public IEnumerator<PriorityParamsItem> GetEnumerator()
        {
            // Yields items in the dictionary's value order, which is not guaranteed to match
            // insertion order.
            return _Params.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// OrdinalIgnoreCase makes "Group/Name" and "group/name" the same entry.
        /// </summary>
        Dictionary<string, PriorityParamsItem> _Params = new Dictionary<string, PriorityParamsItem>(StringComparer.OrdinalIgnoreCase);

        #region Contains

        public bool Contains(string aParamName)
        {
            return Contains(null, aParamName);
        }

        public bool Contains(string aGroup, string aParamName)
        {
            DoIdentifierAliasesTranslate(ref aGroup, ref aParamName);

            string lKey = CalcKey(aGroup, aParamName);

            return _Params.ContainsKey(lKey);
        }
        #endregion

        /// <summary>
        /// <para>
        /// Událost nabízející možnost přiřadit skupině parametrů a parametru nové 
        /// názvy skupin a parametrů.
        /// </para>
        /// </summary>
        public event PriorityParamsIdentifierAliasesHandler IdentifierAliasesTranslate;
        /// <summary>
        /// Each access builds fresh args from the incoming names, and a null translated value keeps
        /// the original, so subscribers only need to set what they rename. With several
        /// subscribers, all of them share one args object and the values left after the last one
        /// runs are used.
        /// </summary>
        private void DoIdentifierAliasesTranslate(ref string aGroup, ref string aParamName)
        {
            if (IdentifierAliasesTranslate != null)
            {
                var lEventArgs = new PriorityParamsIdentifierAliasesEventArgs(aGroup, aParamName);

                IdentifierAliasesTranslate(this, lEventArgs);

                if (lEventArgs.GroupTranslated != null)
                    aGroup = lEventArgs.GroupTranslated;

                if (lEventArgs.NameTranslated != null)
                    aParamName = lEventArgs.NameTranslated;
            }
        }
    }
}
