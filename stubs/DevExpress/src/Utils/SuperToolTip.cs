// Stand-in for the DevExpress WinForms suite: SuperToolTip, a tooltip of several lines.
using System.Collections.Generic;
using System.Text;

namespace DevExpress.Utils
{
    public class SuperToolTip
    {
        readonly List<string> _Items = new List<string>();

        public IList<string> Items
        {
            get { return _Items; }
        }

        /// <summary>The lines joined as one plain tooltip text.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (string s in _Items)
            {
                if (sb.Length > 0) sb.AppendLine();
                sb.Append(s);
            }
            return sb.ToString();
        }
    }
}
