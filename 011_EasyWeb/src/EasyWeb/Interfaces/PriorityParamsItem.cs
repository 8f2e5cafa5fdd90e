/*
 * Holds a named value with an optional group and a settable priority, and formats them as one line
 * of text.
 */
using System;
using System.Linq;
using EasyWeb.Interfaces.Properties;

namespace EasyWeb.Interfaces
{
    public class PriorityParamsItem 
    {
        public PriorityParamsItem(string aName)
        {
            this.Name = aName;
        }

        public PriorityParamsItem(string aGroup, string aName)
        {
            // A null group is allowed; only a group containing '/' is rejected, because ToString
            // puts '/' between the group and the name.
            if (aGroup!=null && aGroup.Contains('/'))
                throw new Exception(Resources.Exception_PriorityParamsItem_ParamGroupIdentifierCannotContainsChar);

            this.Group = aGroup;
            this.Name = aName;
        }
        
        public string Name { get; protected set; }
        public string Group { get; protected set; }
        public int Priority { get; set; }

        public object Value { get; set; }

        public override string ToString()
        {
            string grp = string.Empty;
            // A null or empty group drops the prefix, so Name "x", Priority 2 and Value 5 give "x
            // (2) = 5".
            if (!string.IsNullOrEmpty(this.Group))
                grp = this.Group + "/";

            return string.Format("{0}{1} ({2}) = {3}", grp, this.Name, this.Priority, this.Value);
        }
    }
}
