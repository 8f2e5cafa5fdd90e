// Stand-in for the DevExpress WinForms suite: ImageCollection, a list of images that bar items and buttons pick by index.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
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

        /// <summary>The images in serializable form; setting it replaces the images.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return new ImageCollectionStreamer(this); }
            set
            {
                _Images.Clear();
                if (value != null) _Images.AddRange(value.GetImages());
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
