/*
 * Callback signatures for image filter controls: a changed property, or a changed control.
 */
using System.Reflection;
using Tortadex.SharedItems;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    internal delegate void PropertyChangedDelegate(PropertyInfo aPropertyInfo);

    public delegate void ValueChangedDelegate(System.Windows.Forms.Control aControl);
}
