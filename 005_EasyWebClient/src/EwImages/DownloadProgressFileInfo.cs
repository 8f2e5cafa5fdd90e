using System;
using System.IO;
using EasyWeb.Client.Tools;

namespace EasyWeb.Client.Tools.Download
{
  /// <summary>
  /// Progress entry for one file download; only the file name part of FileName is shown as the
  /// action.
  /// </summary>
  public class DownloadProgressFileInfo:ProgressInfo.ProgressInfoItem
  {
    public string FileName{get;set;}
    /// <summary>
    /// Full path of the local file the download is written to (FileName is the name shown).
    /// </summary>
    public string FilePath{get;set;}
    public long FileSize{get;set;}
    public Guid Guid{get;set;}
    public override string ActionName
    {
      get
      {
        return Path.GetFileName(FileName);
      }
    }
  }
}
