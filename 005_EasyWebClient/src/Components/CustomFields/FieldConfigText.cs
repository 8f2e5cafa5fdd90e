
/*
 * Sealed text field configuration that adds no behaviour of its own and only forwards its
 * constructor arguments to FieldConfigTextBase.
 */
namespace EasyWeb.Client.Components.CustomFields
{
    public sealed class FieldConfigText : FieldConfigTextBase
    {
        /// <summary>
        /// When omitted, maxLength defaults to -1 and is passed on unchanged.
        /// </summary>
        public FieldConfigText(string fieldNameBase,
                                  string defaultCaption,
                                  int maxLength = -1)
            : base(fieldNameBase,
                      defaultCaption,
                      maxLength)
        {
        }
    }
}
