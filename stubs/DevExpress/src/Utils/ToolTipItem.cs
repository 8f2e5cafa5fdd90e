// Stand-in for the DevExpress WinForms suite: BaseToolTipItem, ToolTipItem and ToolTipTitleItem, the parts of a SuperToolTip.
using System.Text.RegularExpressions;

namespace DevExpress.Utils
{
    public abstract class BaseToolTipItem
    {
        /// <summary>The text the item adds to its tooltip's plain text.</summary>
        internal abstract string GetPlainText();
    }

    /// <summary>A text item; with AllowHtmlText True its HTML tags are taken out when shown.</summary>
    public class ToolTipItem : BaseToolTipItem
    {
        static readonly Regex BreakTag = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase);
        static readonly Regex AnyTag = new Regex(@"<[^>]*>");

        public ToolTipItem()
        {
            Text = string.Empty;
            AllowHtmlText = DefaultBoolean.Default;
        }

        public string Text { get; set; }

        public DefaultBoolean AllowHtmlText { get; set; }

        internal override string GetPlainText()
        {
            if (Text == null || AllowHtmlText != DefaultBoolean.True) return Text;
            return AnyTag.Replace(BreakTag.Replace(Text, System.Environment.NewLine), string.Empty);
        }
    }

    /// <summary>The title line of a SuperToolTip.</summary>
    public class ToolTipTitleItem : ToolTipItem
    {
    }
}
