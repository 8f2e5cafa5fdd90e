using EasyWeb.Client.Tools.ProgressInfo;

namespace EasyWeb.Client.Tools.Download
{
    /// <summary>
    /// Progress entry for one file downloaded from the server: the server's file name, shown as the
    /// action, and the local path it is saved to.
    /// </summary>
    internal class DownloadProgressFileInfo : ProgressInfoItem
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }

        public override string ActionName
        {
            get { return FileName; }
        }
    }
}
