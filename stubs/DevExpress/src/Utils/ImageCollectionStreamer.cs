// Stand-in for the DevExpress WinForms suite: ImageCollectionStreamer, the images of an ImageCollection in serializable form (a designer resource).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace DevExpress.Utils
{
    /// <summary>
    /// The images of an ImageCollection as PNG data, so a .resx can carry them.
    /// </summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        readonly List<byte[]> _Images = new List<byte[]>();

        public ImageCollectionStreamer(ImageCollection collection)
        {
            foreach (Image image in collection.Images)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    image.Save(stream, ImageFormat.Png);
                    _Images.Add(stream.ToArray());
                }
            }
        }

        /// <summary>The images again, in their order.</summary>
        public IList<Image> GetImages()
        {
            List<Image> result = new List<Image>();
            foreach (byte[] data in _Images)
                result.Add(Image.FromStream(new MemoryStream(data)));
            return result;
        }
    }
}
