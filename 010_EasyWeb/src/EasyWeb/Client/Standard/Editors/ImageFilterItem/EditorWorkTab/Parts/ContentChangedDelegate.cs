/*
 * Content change callback; its flag says whether the image needs refreshing.
 */
using EasyWeb.Imaging;
using Zenrilin.Windows.Forms;


namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    internal delegate void ContentChangedDelegate(bool aRefreshImage);
}
