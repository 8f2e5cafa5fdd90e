/*
 * Progress entry for downloading one image file, tagged with the image Guid and labelled by its
 * bare file name.
 */
using System;
using System.IO;
using EasyWeb.Client.Tools.Download;

namespace EasyWeb.Client.EwImages {
    public class DownloadProgressEwImageFileInfo : DownloadProgressFileInfo {
        public Guid Guid { get; set; }

        public override string ActionName {
            get { return Path.GetFileName(FileName); }
        }
    }
}
