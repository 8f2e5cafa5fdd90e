using System.ComponentModel;

namespace Zenrilin.Windows.Forms
{
    public static class ComponentUtils
    {
        /// <summary>
        /// Контрол відображено у режимі дизайнера Visual Studio
        /// </summary>
        public static bool ComponentInDesignMode(this IComponent aComponent)
        {
            var r = false;
            // A component with no site, such as one created in code, counts as runtime; a null
            // component throws.
            if (aComponent.Site != null && aComponent.Site.DesignMode) {
                r = true;
            }
            return r;
        }

        /// <summary>
        /// Контрол відображено не у режимі дизайнера Visual Studio
        /// </summary>
        public static bool ComponentInRuntimeMode(this IComponent aComponent)
        {
            return !ComponentInDesignMode(aComponent);
        }
    }
}
