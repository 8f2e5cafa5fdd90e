namespace EasyWeb.Client
{
    /// <summary>
    /// One way of pasting an item into a target, as an item editor offers it (GetPasteVariants): the
    /// verb the provider recognises again in GetPasteVariantData, the caption of the menu item and
    /// the provider that makes the data.
    /// </summary>
    public class PasteVariant
    {
        public PasteVariant(string aVerb, string aCaption, IPasteVariantsProvider aProvider)
        {
            Verb = aVerb;
            Caption = aCaption;
            Provider = aProvider;
        }

        public string Verb { get; private set; }

        public string Caption { get; private set; }

        public IPasteVariantsProvider Provider { get; private set; }

        /// <summary>
        /// A divider follows this variant's menu item.
        /// </summary>
        public bool PopupDividerAfter { get; set; }
    }

    /// <summary>
    /// What a paste variant inserts: HTML text, or the data of a page component.
    /// </summary>
    public class PasteVariantData
    {
        public enum PasteDataType
        {
            Html = 0,
            Component = 1
        }

        /// <summary>
        /// HTML text to insert.
        /// </summary>
        public PasteVariantData(string aHtml)
            : this(PasteDataType.Html, aHtml)
        {
        }

        public PasteVariantData(PasteDataType aDataType, string aData)
        {
            DataType = aDataType;
            Data = aData;
        }

        public PasteDataType DataType { get; private set; }

        public string Data { get; private set; }
    }
}
