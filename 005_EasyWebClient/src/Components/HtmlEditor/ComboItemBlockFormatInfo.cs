/*
 * Describes one entry of a block-format list: an HTML block tag in Value and an optional caption
 * in Name. ToString returns NameDisplay, so a list control shows the caption, or the built-in
 * caption for the tag when no Name is given.
 */
namespace EasyWeb.Client.Components.HtmlEditor
{
    /// <summary>
    /// Block format for HTML document
    /// </summary>
    public class ComboItemBlockFormatInfo
    {
        /// <summary>
        /// Name stays null here, so NameDisplay takes its caption from the tag value.
        /// </summary>
        public ComboItemBlockFormatInfo(string aValue)
        {
            Value = aValue;
        }

        public ComboItemBlockFormatInfo(string aName, string aValue)
        {
            Name = aName;
            Value = aValue;
        }

        public string Name { get; protected set; }
        /// <summary>
        /// Returns Name when it is non-empty. Otherwise it lowercases and trims Value and maps p,
        /// h1 to h6 and pre to resource strings, so " H2 " gives the Header2 text. Any other tag,
        /// or a null or empty Value, gives an empty string.
        /// </summary>
        public string NameDisplay
        {
            get 
            {
                string s = string.Empty;
                if (!string.IsNullOrEmpty(Name))
                    return Name;
                if (!string.IsNullOrEmpty(Value))
                    switch (Value.ToLowerInvariant().Trim())
                    {
                        case "p": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Paragraph; break;
                        case "h1": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Header1; break;
                        case "h2": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Header2; break;
                        case "h3": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Header3; break;
                        case "h4": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Header4; break;
                        case "h5": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Header5; break;
                        case "h6": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Header6; break;
                        case "pre": s = Properties.Resources.ComboItemBlockFormatInfo_NameDisplay_Preformated; break;
                    }
                return s;
            }
        }
        public string Value { get; protected set; }

        public override string ToString()
        {
            return NameDisplay;
        }
    }
}
