/*
 * Reads and replaces an item's content as a single XML element.
 */
using System.Xml.Linq;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem
{
    internal interface IImageFilterItemA
    {
        XElement GetXContent();
        void SetXContent(XElement aElement);
    }
}
