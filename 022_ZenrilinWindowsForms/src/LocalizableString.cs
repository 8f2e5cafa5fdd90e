/*
 * A component holding one designer-localizable string; it converts implicitly to string, giving
 * null for a null instance, and prints as its Text.
 */
using System.ComponentModel;

namespace Zenrilin.Windows.Forms
{
    [DesignTimeVisible(false)]
    public class LocalizableString : Component
    {
        [Localizable(true)]
        public string Text
        {
            get;
            set;
        }

        public static implicit operator string(LocalizableString localizableString)
        {
            return localizableString?.Text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
