// Stand-in for the DevExpress WinForms suite: ImageCollection, a list of images that bar items and buttons pick by index.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component
    {
        readonly List<Image> _Images = new List<Image>();

        public ImageCollection()
        {
            ImageSize = new Size(16, 16);
        }

        public ImageCollection(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public Size ImageSize { get; set; }

        public IList<Image> Images
        {
            get { return _Images; }
        }

        public void AddImage(Image image)
        {
            _Images.Add(image);
        }
    }
}
