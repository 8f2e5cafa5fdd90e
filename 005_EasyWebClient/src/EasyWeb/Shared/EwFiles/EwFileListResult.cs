using System.Collections.Generic;
using Zenrilin.Data.Transport;

namespace EasyWeb.Shared.EwFiles
{
    /// <summary>
    /// Answer of IEwFilesService.GetFileList: whether the listing succeeded (with the server's
    /// message when not), the token that GetFilesInfos and DownloadFile take for the same file
    /// set, and the names of the files found with their sizes in bytes.
    /// </summary>
    public class EwFileListResult : ITransportSerializable
    {
        public bool Result { get; set; }

        public string Message { get; set; }

        public string Token { get; set; }

        public IDictionary<string, long> FileNamesSizes { get; set; }

        public EwFileListResult()
        {
            Message = string.Empty;
            Token = string.Empty;
            FileNamesSizes = new Dictionary<string, long>();
        }

        /// <summary>
        /// Must read in the same order as Serialize writes: result, message, token, then the file
        /// names and their sizes as two arrays of the same length.
        /// </summary>
        public void Deserialize(ITransportReader reader)
        {
            Result = reader.ReadBoolean();
            Message = reader.ReadStringNullable() ?? string.Empty;
            Token = reader.ReadStringNullable() ?? string.Empty;
            string[] names = reader.ReadStringArray();
            long[] sizes = reader.ReadInt64Array();
            var fileNamesSizes = new Dictionary<string, long>();
            for (int i = 0; i < names.Length; i++)
                fileNamesSizes[names[i]] = sizes[i];
            FileNamesSizes = fileNamesSizes;
        }

        public void Serialize(ITransportWriter writer)
        {
            var names = new List<string>();
            var sizes = new List<long>();
            if (FileNamesSizes != null)
            {
                foreach (KeyValuePair<string, long> item in FileNamesSizes)
                {
                    names.Add(item.Key);
                    sizes.Add(item.Value);
                }
            }
            writer.WriteBoolean(Result);
            writer.WriteStringNullable(Message);
            writer.WriteStringNullable(Token);
            writer.WriteStringArray(names.ToArray());
            writer.WriteInt64Array(sizes.ToArray());
        }
    }
}
