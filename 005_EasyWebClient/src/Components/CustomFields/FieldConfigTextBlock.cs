
/*
 * Sealed text-block field configuration that adds no behaviour, forwarding its name base and
 * caption to FieldConfigTextBlockBase.
 */
namespace EasyWeb.Client.Components.CustomFields
{
    public sealed class FieldConfigTextBlock : FieldConfigTextBlockBase
    {
        /// <summary>
        /// Unlike FieldConfigText, this constructor takes no maximum length.
        /// </summary>
        public FieldConfigTextBlock(string fieldNameBase,
                                  string defaultCaption)
            : base(fieldNameBase,
                      defaultCaption)
        {
        }
    }
}
