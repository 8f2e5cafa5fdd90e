using System;
using System.Collections.Generic;

namespace Zenrilin.Utils
{
    /// <summary>
    /// Reads named arguments written as "-name=value", "-name:value" or a bare "-name" (which
    /// gives "true"); "--" and "/" work as prefixes too. A value may be quoted. Names ignore
    /// case; a later argument replaces an earlier one of the same name. Arguments without a
    /// prefix are kept in order in Unnamed.
    /// </summary>
    public class CommandLineParser
    {
        private readonly Dictionary<string, string> _Arguments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly List<string> _Unnamed = new List<string>();

        public CommandLineParser(string[] args)
        {
            if (args == null)
                return;
            foreach (string arg in args)
            {
                if (string.IsNullOrEmpty(arg))
                    continue;
                string name = StripPrefix(arg);
                if (name == null)
                {
                    _Unnamed.Add(Unquote(arg));
                    continue;
                }
                string value = "true";
                int separator = name.IndexOfAny(new[] { '=', ':' });
                if (separator != -1)
                {
                    value = Unquote(name.Substring(separator + 1));
                    name = name.Substring(0, separator);
                }
                name = name.Trim();
                if (name.Length == 0)
                {
                    _Unnamed.Add(Unquote(arg));
                    continue;
                }
                _Arguments[name] = value;
            }
        }

        /// <summary>
        /// The name part after "--", "-" or "/", or null for an argument without a prefix. A "/"
        /// followed by a path (another '/' before any '=' or ':') counts as no prefix.
        /// </summary>
        private static string StripPrefix(string arg)
        {
            if (arg.StartsWith("--"))
                return arg.Substring(2);
            if (arg.StartsWith("-"))
                return arg.Substring(1);
            if (arg.StartsWith("/"))
            {
                string rest = arg.Substring(1);
                int separator = rest.IndexOfAny(new[] { '=', ':' });
                string namePart = separator == -1 ? rest : rest.Substring(0, separator);
                if (namePart.IndexOf('/') == -1 && namePart.IndexOf('\\') == -1)
                    return rest;
            }
            return null;
        }

        private static string Unquote(string value)
        {
            if (value.Length >= 2 && ((value[0] == '"' && value[value.Length - 1] == '"') || (value[0] == '\'' && value[value.Length - 1] == '\'')))
                return value.Substring(1, value.Length - 2);
            return value;
        }

        public bool Exists(string aName)
        {
            return _Arguments.ContainsKey(aName);
        }

        /// <summary>
        /// The value of a named argument; an empty string when it was not given.
        /// </summary>
        public string this[string aName]
        {
            get
            {
                string value;
                return _Arguments.TryGetValue(aName, out value) ? value : string.Empty;
            }
        }

        /// <summary>
        /// Number of named arguments.
        /// </summary>
        public int Count
        {
            get { return _Arguments.Count; }
        }

        public IList<string> Unnamed
        {
            get { return _Unnamed.AsReadOnly(); }
        }

        /// <summary>
        /// A copy of the named arguments.
        /// </summary>
        public Dictionary<string, string> ToDictionary()
        {
            return new Dictionary<string, string>(_Arguments, StringComparer.OrdinalIgnoreCase);
        }
    }
}
