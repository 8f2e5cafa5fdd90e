// Stand-in for the DevExpress WinForms suite: SuperToolTip, a tooltip made of items (a title, text items).
using System.Collections.ObjectModel;
using System.Text;

namespace DevExpress.Utils
{
    /// <summary>The controls here show it as one plain tooltip text: its items' texts, one per line.</summary>
    public class SuperToolTip
    {
        readonly ToolTipItemCollection _Items = new ToolTipItemCollection();

        public ToolTipItemCollection Items
        {
            get { return _Items; }
        }

        /// <summary>The widest the tooltip may be, in pixels (0 for no limit; kept only).</summary>
        public int MaxWidth { get; set; }

        /// <summary>True when no item has text.</summary>
        public bool IsEmpty
        {
            get { return ToString().Length == 0; }
        }

        /// <summary>The items' texts joined as one plain tooltip text.</summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            foreach (BaseToolTipItem item in _Items)
            {
                string text = item.GetPlainText();
                if (string.IsNullOrEmpty(text)) continue;
                if (sb.Length > 0) sb.AppendLine();
                sb.Append(text);
            }
            return sb.ToString();
        }
    }

    public class ToolTipItemCollection : Collection<BaseToolTipItem>
    {
    }
}
