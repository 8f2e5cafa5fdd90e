/*
 * Client for the remote FilesService. Each method writes its arguments into a request, sends it by
 * name through Query and reads back the typed reply. The session id comes from the supplied
 * delegate on every call, so it follows the current session.
 */
using System;
using System.Collections.Generic;
using Centaur.Client.Rpc;
using EasyWeb.Shared.EwFiles;
using Tortadex.CentaurClient;
using Zenrilin.Data.Transport;

namespace EasyWeb.Client.EwFiles
{
  public sealed class EwFilesService : RpcServiceClient, IEwFilesService
  {
    private readonly Func<string> _GetSessionId;
    protected override string SessionId => _GetSessionId.Invoke();

    public EwFilesService(string baseUrl, Func<string> getSessionId)
      : base(baseUrl, "FilesService")
    {
      _GetSessionId = getSessionId;
    }

    #region Implementation of IEwFilesService

    public KeyValuePair<bool?, byte[]> DownloadFile(string token, string fileName, int offset, int length)
    {
      // Arguments go out in the fixed order token, file name, offset, length, and the reply is
      // read as a nullable flag followed by a byte array; both orders must match the server.
      WriteRequestDelegate request =
        writer => { writer.WriteString(token); writer.WriteString(fileName); writer.WriteInt32(offset); writer.WriteInt32(length); };
      ITransportReader reader = Query(request, "DownloadFile");
      bool? done = reader.ReadBooleanNullable();
      byte[] buffer = reader.ReadByteArray();
      return new KeyValuePair<bool?, byte[]>(done, buffer);
    }

    public EwFileListResult GetFileList(string directory, string filesMask)
    {
      // filesMask is written as a nullable string, so it may be null, while directory is not.
      WriteRequestDelegate request = writer => { writer.WriteString(directory); writer.WriteStringNullable(filesMask); };
      ITransportReader reader = Query(request, "GetFileList");
      return reader.ReadSerializable<EwFileListResult>();
    }

    public EwFileInfo[] GetFilesInfos(string token, string[] fileNames, bool reserveFileStreams)
    {
      WriteRequestDelegate request = writer => { writer.WriteString(token); writer.WriteStringArray(fileNames); writer.WriteBoolean(reserveFileStreams); };
      ITransportReader reader = Query(request, "GetFilesInfos");
      return reader.ReadSerializableArray<EwFileInfo>();
    }

    #endregion
  }

  public static class EwServerFilesHelper
  {
    public static EwFilesService CreateImagesService()
    {
      // GetLeftPart(Authority) keeps only the scheme, host and port of CentaurWebUrlBase, and the
      // lambda reads SessionId afresh on each call.
      return new EwFilesService((new Uri(CentaurProvider.Connection.CentaurWebUrlBase)).GetLeftPart(UriPartial.Authority), 
      () => CentaurProvider.Instance.SessionId);
    }
  }
}
