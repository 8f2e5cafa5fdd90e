using System;
using Zenrilin.Data.Transport;

namespace EasyWeb.Shared.EwImages
{
    /// <summary>
    /// One image of an object's gallery as the "ImagesService" lists it (GetImages): its Guid, file
    /// name, place in the gallery order and the default texts. The texts of every language are read
    /// and written separately (GetImageTexts/SetImageTexts).
    /// </summary>
    public class EwSysImageData : ITransportSerializable
    {
        public Guid Id { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Place of the image in the gallery, 0 first (the order set by SetOrder).
        /// </summary>
        public int Position { get; set; }

        public string Title { get; set; }

        public string Comment { get; set; }

        public string UserData1 { get; set; }

        public string UserData2 { get; set; }

        /// <summary>
        /// Reads the fields in the order Serialize writes them: Guid, file name, position, then
        /// the four texts; every text may be null.
        /// </summary>
        public void Deserialize(ITransportReader reader)
        {
            Id = reader.ReadGuid();
            FileName = reader.ReadStringNullable();
            Position = reader.ReadInt32();
            Title = reader.ReadStringNullable();
            Comment = reader.ReadStringNullable();
            UserData1 = reader.ReadStringNullable();
            UserData2 = reader.ReadStringNullable();
        }

        public void Serialize(ITransportWriter writer)
        {
            writer.WriteGuid(Id);
            writer.WriteStringNullable(FileName);
            writer.WriteInt32(Position);
            writer.WriteStringNullable(Title);
            writer.WriteStringNullable(Comment);
            writer.WriteStringNullable(UserData1);
            writer.WriteStringNullable(UserData2);
        }
    }

    /// <summary>
    /// The stored file of one image (GetImagesFileInfo): its Guid, the file name it was uploaded
    /// under and its size in bytes, which a download is split by.
    /// </summary>
    public class EwSysImageFileInfo : ITransportSerializable
    {
        public Guid Id { get; set; }

        public string FileName { get; set; }

        public long Size { get; set; }

        /// <summary>
        /// Same order as Serialize: Guid, file name (may be null), size.
        /// </summary>
        public void Deserialize(ITransportReader reader)
        {
            Id = reader.ReadGuid();
            FileName = reader.ReadStringNullable();
            Size = reader.ReadInt64();
        }

        public void Serialize(ITransportWriter writer)
        {
            writer.WriteGuid(Id);
            writer.WriteStringNullable(FileName);
            writer.WriteInt64(Size);
        }
    }
}
