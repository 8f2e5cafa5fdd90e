// Stand-in for the DevExpress WinForms suite: ImageListAttribute, which names the property holding the images an image-index property picks from.
using System;

namespace DevExpress.Utils
{
    [AttributeUsage(AttributeTargets.Property)]
    public class ImageListAttribute : Attribute
    {
        public ImageListAttribute(string dataMember)
        {
            DataMember = dataMember ?? string.Empty;
        }

        /// <summary>The name of the property (of the same object) holding an ImageList or ImageCollection.</summary>
        public string DataMember { get; private set; }
    }
}
