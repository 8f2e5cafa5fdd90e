using EasyWeb.Imaging;
using Zenrilin.Windows.Forms.TextBoxes;
using Zenrilin.Windows.Forms.ListViews;
using Zenrilin.Windows.Forms.GroupBoxes;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.ExtendedControls;
using Centaur.Managers;


namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    /// <summary>
    /// Handlers receive whether the image is to be refreshed too.
    /// </summary>
    internal delegate void ContentChangedDelegate(bool aRefreshImage);
}
