using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace EasyWeb.Client.EwImages {
    /// <summary>
    /// Image preparation for the gallery upload: loading, shrinking to the project's size limits,
    /// turning camera photos upright by their EXIF orientation and writing them as PNG or JPEG.
    /// </summary>
    public static class ImageUtils {
        /// <summary>EXIF tag of the orientation in which a camera stored the picture.</summary>
        private const int CExifOrientationId = 0x0112;

        /// <summary>
        /// Loads the image and returns a copy that does not depend on the stream, so the stream can
        /// be rewound, reused or disposed while the image is still in use.
        /// </summary>
        public static Image LoadImage(Stream stream) {
            using(Image loaded = Image.FromStream(stream)) {
                return new Bitmap(loaded);
            }
        }

        /// <summary>
        /// Returns a new image fitted into size as recalcType says; the source image is left as
        /// it is (the caller still disposes it). opaqueBackground draws the picture onto white,
        /// as a JPEG needs, instead of keeping its transparency.
        /// </summary>
        public static Image ResizeImage(Image image, Size size, SizeImageRecalcType recalcType, bool opaqueBackground) {
            Size target = image.Size;
            if(recalcType == SizeImageRecalcType.SizeClipping) {
                // One scale for both sides keeps the aspect ratio; the smaller ratio makes both fit.
                // Example: 4000x3000 into 1600x1600 gives 1600x1200.
                double scale = Math.Min((double)size.Width / image.Width, (double)size.Height / image.Height);
                if(scale < 1) {
                    target = new Size(Math.Max(1, (int)Math.Round(image.Width * scale)), Math.Max(1, (int)Math.Round(image.Height * scale)));
                }
            }

            return ResizeImage(image, target, opaqueBackground);
        }

        /// <summary>
        /// Returns a new image of exactly the given size (enlarged or shrunk, the aspect ratio is not
        /// kept); the source image is left as it is.
        /// </summary>
        public static Image ResizeImage(Image image, Size size, bool opaqueBackground) {
            Bitmap result = new Bitmap(size.Width, size.Height, opaqueBackground ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb);
            // A bitmap made in memory or copied from a loaded image may have no resolution (0 under
            // Mono's GDI+), which SetResolution refuses; the result then keeps its own.
            if(image.HorizontalResolution > 0 && image.VerticalResolution > 0) {
                result.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            }
            using(Graphics graphics = Graphics.FromImage(result)) {
                graphics.Clear(opaqueBackground ? Color.White : Color.Transparent);
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // Tile-flip wrapping keeps the border pixels from blending with the background.
                using(ImageAttributes attributes = new ImageAttributes()) {
                    attributes.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, new Rectangle(0, 0, size.Width, size.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the image as PNG at the stream's position. PNG is lossless, so quality (kept for
        /// the same call shape as the JPEG variant) does not change the output. closeStream closes
        /// the stream afterwards; otherwise it stays open at the end of the written data.
        /// </summary>
        public static void SaveImageAsPngToStream(Image image, Stream stream, int quality, bool closeStream) {
            image.Save(stream, ImageFormat.Png);
            if(closeStream) {
                stream.Close();
            }
        }

        /// <summary>
        /// Writes the image as JPEG with the given quality (0 to 100) at the stream's position.
        /// closeStream closes the stream afterwards; otherwise it stays open at the end of the data.
        /// </summary>
        public static void SaveImageAsJpegToStream(Image image, Stream stream, int quality, bool closeStream) {
            ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid);
            using(EncoderParameters parameters = new EncoderParameters(1)) {
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
                image.Save(stream, jpegCodec, parameters);
            }

            if(closeStream) {
                stream.Close();
            }
        }

        /// <summary>
        /// Copies the picture from source to target, turned upright: a JPEG whose EXIF orientation
        /// says the camera was rotated (or mirrored) is rotated accordingly, written again as JPEG at
        /// full quality and its orientation set to normal. Any other picture is copied byte for byte.
        /// </summary>
        public static void JpegRotationNormalizeFromExif(Stream source, Stream target) {
            // The data is read twice (once as an image, maybe once as bytes), so it is buffered.
            using(MemoryStream buffer = new MemoryStream()) {
                source.CopyTo(buffer);
                buffer.Position = 0;

                using(Image image = Image.FromStream(buffer, false, false)) {
                    RotateFlipType rotateFlip = RotateFlipType.RotateNoneFlipNone;
                    PropertyItem orientation = null;
                    if(image.RawFormat.Guid == ImageFormat.Jpeg.Guid && image.PropertyIdList.Contains(CExifOrientationId)) {
                        orientation = image.GetPropertyItem(CExifOrientationId);
                        rotateFlip = GetRotateFlipFromExifOrientation(BitConverter.ToUInt16(orientation.Value, 0));
                    }

                    if(rotateFlip != RotateFlipType.RotateNoneFlipNone) {
                        image.RotateFlip(rotateFlip);
                        // The picture is upright now; orientation 1 keeps viewers from turning it
                        // a second time.
                        orientation.Value = BitConverter.GetBytes((ushort)1);
                        image.SetPropertyItem(orientation);
                        SaveImageAsJpegToStream(image, target, 100, false);
                        return;
                    }
                }

                buffer.Position = 0;
                buffer.CopyTo(target);
            }
        }

        /// <summary>
        /// EXIF orientation 1 to 8 (how the stored picture must be turned to be upright) as a GDI+
        /// rotation; 1 and unknown values need no change.
        /// </summary>
        private static RotateFlipType GetRotateFlipFromExifOrientation(int exifOrientation) {
            switch(exifOrientation) {
                case 2:
                    return RotateFlipType.RotateNoneFlipX;
                case 3:
                    return RotateFlipType.Rotate180FlipNone;
                case 4:
                    return RotateFlipType.Rotate180FlipX;
                case 5:
                    return RotateFlipType.Rotate90FlipX;
                case 6:
                    return RotateFlipType.Rotate90FlipNone;
                case 7:
                    return RotateFlipType.Rotate270FlipX;
                case 8:
                    return RotateFlipType.Rotate270FlipNone;
                default:
                    return RotateFlipType.RotateNoneFlipNone;
            }
        }
    }
}
