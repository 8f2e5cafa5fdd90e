/*
 * File service contract: list files by directory and mask, get infos for named files under a
 * token, and download them in offset and length chunks.
 */
using System.Collections.Generic;

namespace EasyWeb.Shared.EwFiles
{
    public interface IEwFilesService
    {
        EwFileListResult GetFileList(string directory, string filesMask);

        EwFileInfo[] GetFilesInfos(string token, string[] fileNames, bool reserveFileStreams);

        KeyValuePair<bool?, byte[]> DownloadFile(string token, string fileName, int offset, int length);
    }
}
