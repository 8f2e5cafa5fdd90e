/*
 * Progress entry for one downloaded file: its name, local path, size and image Guid, shown by the
 * file name alone.
 */
using System;
using System.IO;
using EasyWeb.Client.Tools;

namespace EasyWeb.Client.EwImages
{
  public class DownloadProgressFileInfo:Tools.ProgressInfo.ProgressInfoItem
  {
    public string FileName{get;set;}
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
