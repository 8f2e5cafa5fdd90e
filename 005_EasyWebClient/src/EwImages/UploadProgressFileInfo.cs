/*
 * Progress entry for one uploading file, holding its name, a loaded image, a data stream and an
 * optional temp file. Disposing releases the image and stream, then deletes the temp file.
 */
using System;
using System.Drawing;
using System.IO;
using EasyWeb.Client.Tools.ProgressInfo;

namespace EasyWeb.Client.EwImages {
    public class UploadProgressFileInfo : ProgressInfoItem, IDisposable {
        public string FileName { get; set; }
        public Image Image { get; set; }
        public Stream ImageData { get; set; }
        public string TempFileName { get; set; }

        public override string ActionName {
            get { return Path.GetFileName(FileName); }
        }

        public void Dispose() {
            if(Image != null) {
                Image.Dispose();
                Image = null;
            }

            if(ImageData != null) {
                ImageData.Dispose();
                ImageData = null;
            }

            // Deletion errors are swallowed so Dispose does not throw; TempFileName itself is left
            // set.
            if(TempFileName != null) {
                try {
                    File.Delete(TempFileName);
                }
                catch { }
            }
        }
    }
}
