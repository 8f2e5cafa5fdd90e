// Stand-in for the Centaur application server: a user's permissions, from the grants of the user
// and of the groups the user belongs to.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CentaurServer
{
    /// <summary>
    /// Tables: user_groups (UID_USER, UID_GROUP) and perms (UID, PERM_FULL_IDENTIFIER, CONTEXT_ID).
    /// A grant matches a permission identifier ("module:group:item", or a template such as
    /// "ew_system:admin") when it is the same without regard to case, or when it ends with "*" and
    /// the identifier starts with the text before it ("*" alone grants everything). A grant without
    /// CONTEXT_ID holds for every context.
    /// </summary>
    public class PermsChecker
    {
        private readonly List<DataRow> _Grants;

        public PermsChecker(DataStore store, string uid)
        {
            var uids = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { uid };
            foreach (DataRow row in store.Table("user_groups").Rows)
            {
                if (string.Equals((string)row["UID_USER"], uid, StringComparison.OrdinalIgnoreCase))
                    uids.Add((string)row["UID_GROUP"]);
            }
            _Grants = store.Table("perms").Rows.Cast<DataRow>().Where(row => uids.Contains((string)row["UID"])).ToList();
        }

        public bool HasPerm(string permIdentifier)
        {
            return _Grants.Any(grant => GrantMatches((string)grant["PERM_FULL_IDENTIFIER"], permIdentifier));
        }

        public bool HasPermInContext(string permIdentifier, string context)
        {
            return _Grants.Any(grant => GrantMatches((string)grant["PERM_FULL_IDENTIFIER"], permIdentifier)
                && (grant["CONTEXT_ID"] is DBNull || (string)grant["CONTEXT_ID"] == "" || string.Equals((string)grant["CONTEXT_ID"], context, StringComparison.OrdinalIgnoreCase)));
        }

        private static bool GrantMatches(string grant, string permIdentifier)
        {
            if (grant.EndsWith("*", StringComparison.Ordinal))
                return permIdentifier.StartsWith(grant.Substring(0, grant.Length - 1), StringComparison.OrdinalIgnoreCase);
            return string.Equals(grant, permIdentifier, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A permission expression: identifiers joined by "and"/"&amp;&amp;"/"&amp;",
        /// "or"/"||"/"|", negated by "not"/"!", grouped by parentheses. An empty expression holds.
        /// </summary>
        public bool CheckExpression(string expression)
        {
            var tokens = Tokenize(expression);
            if (tokens.Count == 0)
                return true;
            int position = 0;
            bool result = ParseOr(tokens, ref position);
            if (position != tokens.Count)
                throw new ServerException(ApplicationService.RetInternalError, "Bad permission expression: " + expression);
            return result;
        }

        private static List<string> Tokenize(string expression)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < expression.Length)
            {
                char c = expression[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '(' || c == ')' || c == '!')
                {
                    tokens.Add(c.ToString());
                    i++;
                }
                else if (c == '&' || c == '|')
                {
                    // "&&" and "&" (and "||", "|") mean the same.
                    tokens.Add(c == '&' ? "and" : "or");
                    i += i + 1 < expression.Length && expression[i + 1] == c ? 2 : 1;
                }
                else
                {
                    int start = i;
                    while (i < expression.Length && !char.IsWhiteSpace(expression[i]) && "()!&|".IndexOf(expression[i]) < 0)
                        i++;
                    string word = expression.Substring(start, i - start);
                    string lower = word.ToLowerInvariant();
                    tokens.Add(lower == "and" || lower == "or" ? lower : lower == "not" ? "!" : word);
                }
            }
            return tokens;
        }

        private bool ParseOr(List<string> tokens, ref int position)
        {
            bool result = ParseAnd(tokens, ref position);
            while (position < tokens.Count && tokens[position] == "or")
            {
                position++;
                bool right = ParseAnd(tokens, ref position);
                result = result || right;
            }
            return result;
        }

        private bool ParseAnd(List<string> tokens, ref int position)
        {
            bool result = ParseUnary(tokens, ref position);
            while (position < tokens.Count && tokens[position] == "and")
            {
                position++;
                bool right = ParseUnary(tokens, ref position);
                result = result && right;
            }
            return result;
        }

        private bool ParseUnary(List<string> tokens, ref int position)
        {
            if (position >= tokens.Count)
                throw new ServerException(ApplicationService.RetInternalError, "Permission expression ends too early.");
            string token = tokens[position++];
            if (token == "!")
                return !ParseUnary(tokens, ref position);
            if (token == "(")
            {
                bool result = ParseOr(tokens, ref position);
                if (position >= tokens.Count || tokens[position] != ")")
                    throw new ServerException(ApplicationService.RetInternalError, "Missing ')' in permission expression.");
                position++;
                return result;
            }
            if (token == ")" || token == "and" || token == "or")
                throw new ServerException(ApplicationService.RetInternalError, "Unexpected '" + token + "' in permission expression.");
            return HasPerm(token);
        }
    }
}
