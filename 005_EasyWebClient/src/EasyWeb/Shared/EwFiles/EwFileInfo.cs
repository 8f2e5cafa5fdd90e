using Zenrilin.Data.Transport;

namespace EasyWeb.Shared.EwFiles
{
    /// <summary>
    /// One file of a server file set, as IEwFilesService.GetFilesInfos returns it: its name and
    /// size in bytes. A negative size means the file does not exist on the server.
    /// </summary>
    public class EwFileInfo : ITransportSerializable
    {
        public string FileName { get; set; }

        public long Size { get; set; }

        public EwFileInfo()
        {
            Size = -1;
        }

        /// <summary>
        /// Must read in the same order as Serialize writes: name (may be null), then size.
        /// </summary>
        public void Deserialize(ITransportReader reader)
        {
            FileName = reader.ReadStringNullable();
            Size = reader.ReadInt64();
        }

        public void Serialize(ITransportWriter writer)
        {
            writer.WriteStringNullable(FileName);
            writer.WriteInt64(Size);
        }
    }
}
