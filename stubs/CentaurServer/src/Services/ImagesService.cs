// Stand-in for the Centaur application server: the rpc service "ImagesService" that
// 005_EasyWebClient's EwImagesService calls (POST /centaur/rpc/ImagesService/<Method>): the image
// galleries of EasyWeb objects, with the image files kept in the files folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using CentaurServer.Handlers;
using EasyWeb.Interfaces;

namespace CentaurServer.Services
{
    /// <summary>
    /// RpcServer hands each call to the action "rpc:ImagesService:&lt;Method&gt;" of the session the
    /// request's Authorization header names; the request and the reply are the Transport fields
    /// EwImagesService writes and reads, in its order (EwSysImageData and EwSysImageFileInfo of
    /// 005's EasyWeb/Shared written field by field).
    /// Tables: EwSysImage (Id, ParentObject: the EwObjectIdentifier of the object the gallery
    /// belongs to, FileName, Position: 0 first, Title, Comment, UserData1, UserData2: the default
    /// texts, ImageFormat: the GDI+ format Guid, Width, Height, Size, Uploaded: the file is complete,
    /// Created, Modified); EwSysImageText (EwSysImageId, Field: Title/Comment/UserData1/UserData2,
    /// Lang, Value: the texts per language); ew_seed_image_files (EwSysImageId, Data: the files of
    /// seeded images, written out on the first call and then dropped).
    /// Files: "ew_images/&lt;id&gt;" of the files folder, and "&lt;id&gt;.upload"/"&lt;id&gt;.replace" while
    /// one comes in parts.
    /// </summary>
    public class ImagesService
    {
        private const string cService = "rpc:ImagesService:";
        private static readonly string[] _TextFields = { "Title", "Comment", "UserData1", "UserData2" };

        private readonly string _ImagesPath;

        public ImagesService(string filesPath)
        {
            _ImagesPath = Path.Combine(Path.GetFullPath(filesPath), "ew_images");
        }

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            Register(actions, "GetImages", GetImages);
            Register(actions, "GetImagesFileInfo", GetImagesFileInfo);
            Register(actions, "CreateImage", CreateImage);
            Register(actions, "DeleteImages", DeleteImages);
            Register(actions, "GetImageTexts", GetImageTexts);
            Register(actions, "SetImageTexts", SetImageTexts);
            Register(actions, "TransformImages", TransformImages);
            Register(actions, "SetOrder", SetOrder);
            Register(actions, "UploadImage", UploadImage);
            Register(actions, "ReplaceImage", ReplaceImage);
            Register(actions, "DownloadImage", DownloadImage);
        }

        private void Register(IDictionary<string, Action<RequestContext>> actions, string method, Action<RequestContext> handler)
        {
            actions[cService + method] = context =>
            {
                WriteSeedFiles(context.Store);
                handler(context);
            };
        }

        /// <summary>Request: parent object. Reply: EwSysImageData[], the complete images of its gallery in order.</summary>
        private static void GetImages(RequestContext context)
        {
            string parent = ReadParent(context);
            DataRow[] images = Gallery(context.Store, parent).Where(r => r["Uploaded"] is bool uploaded && uploaded).ToArray();
            context.Writer.Write7BitEncodedInt(images.Length);
            foreach (DataRow row in images)
            {
                context.Writer.WriteGuid((Guid)row["Id"]);
                context.Writer.WriteStringNullable(row["FileName"] as string);
                context.Writer.WriteInt32((int)row["Position"]);
                foreach (string field in _TextFields)
                    context.Writer.WriteStringNullable(row[field] as string);
            }
        }

        /// <summary>Request: Guid[]. Reply: EwSysImageFileInfo[] (Id, FileName, Size) of those that have a file.</summary>
        private void GetImagesFileInfo(RequestContext context)
        {
            Guid[] ids = context.Reader.ReadGuidArray();
            var infos = new List<Tuple<Guid, string, long>>();
            foreach (Guid id in ids)
            {
                DataRow row = context.Store.Table("EwSysImage").Rows.Find(id);
                string file = ImageFile(id);
                if (row != null && File.Exists(file))
                    infos.Add(Tuple.Create(id, row["FileName"] as string, new FileInfo(file).Length));
            }
            context.Writer.Write7BitEncodedInt(infos.Count);
            foreach (Tuple<Guid, string, long> info in infos)
            {
                context.Writer.WriteGuid(info.Item1);
                context.Writer.WriteStringNullable(info.Item2);
                context.Writer.WriteInt64(info.Item3);
            }
        }

        /// <summary>
        /// Request: parent object, file name, title, comment, user data 1 and 2 (nullable). A new
        /// image at the end of the gallery, complete once UploadImage sends its last part. Reply: its Guid.
        /// </summary>
        private static void CreateImage(RequestContext context)
        {
            string parent = ReadParent(context);
            string fileName = context.Reader.ReadString();
            var texts = _TextFields.Select(f => context.Reader.ReadStringNullable()).ToArray();
            EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier(parent));
            if (string.IsNullOrWhiteSpace(fileName))
                throw new ServerException(ApplicationService.RetInternalError, "An image needs a file name.");
            DataTable table = context.Store.Table("EwSysImage");
            DataRow row = table.NewRow();
            Guid id = Guid.NewGuid();
            row["Id"] = id;
            row["ParentObject"] = parent;
            row["FileName"] = fileName;
            row["Position"] = Gallery(context.Store, parent).Length;
            for (int i = 0; i < _TextFields.Length; i++)
                row[_TextFields[i]] = (object)texts[i] ?? DBNull.Value;
            row["Uploaded"] = false;
            row["Created"] = DateTime.Now;
            table.Rows.Add(row);
            context.Writer.WriteGuid(id);
        }

        /// <summary>Request: parent object, Guid[]: those images of its gallery go, with their files and texts.</summary>
        private void DeleteImages(RequestContext context)
        {
            string parent = ReadParent(context);
            var ids = new HashSet<Guid>(context.Reader.ReadGuidArray());
            EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier(parent));
            var files = new List<string>();
            foreach (DataRow row in Gallery(context.Store, parent).Where(r => ids.Contains((Guid)r["Id"])))
            {
                Guid id = (Guid)row["Id"];
                foreach (DataRow text in Texts(context.Store, id))
                    text.Delete();
                row.Delete();
                files.Add(ImageFile(id));
                files.Add(PartFile(id, "upload"));
                files.Add(PartFile(id, "replace"));
            }
            Renumber(Gallery(context.Store, parent));
            foreach (string file in files)
                File.Delete(file);
        }

        /// <summary>
        /// Request: Guid. Reply: 7-bit count, then key and nullable value: FileName, &lt;Field&gt;_default
        /// (the default texts) and &lt;Field&gt;_&lt;lang&gt; (the texts per language), Field one of Title,
        /// Comment, UserData1, UserData2.
        /// </summary>
        private static void GetImageTexts(RequestContext context)
        {
            DataRow row = FindImage(context.Store, context.Reader.ReadGuid());
            var texts = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("FileName", row["FileName"] as string) };
            foreach (string field in _TextFields)
                texts.Add(new KeyValuePair<string, string>(field + "_default", row[field] as string));
            foreach (DataRow text in Texts(context.Store, (Guid)row["Id"]).OrderBy(t => (string)t["Field"]).ThenBy(t => (string)t["Lang"]))
                texts.Add(new KeyValuePair<string, string>(text["Field"] + "_" + text["Lang"], text["Value"] as string));
            context.Writer.Write7BitEncodedInt(texts.Count);
            foreach (KeyValuePair<string, string> text in texts)
            {
                context.Writer.WriteString(text.Key);
                context.Writer.WriteStringNullable(text.Value);
            }
        }

        /// <summary>
        /// Request: Guid, 7-bit count, key and nullable value per text (the keys GetImageTexts
        /// answers). The image's texts become those sent: a field's language texts not sent go.
        /// </summary>
        private static void SetImageTexts(RequestContext context)
        {
            Guid id = context.Reader.ReadGuid();
            int count = context.Reader.Read7BitEncodedInt();
            var texts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < count; i++)
            {
                string key = context.Reader.ReadString();
                texts[key] = context.Reader.ReadStringNullable();
            }
            DataRow row = FindImage(context.Store, id);
            EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier((string)row["ParentObject"]));
            string fileName;
            if (texts.TryGetValue("FileName", out fileName) && !string.IsNullOrWhiteSpace(fileName))
                row["FileName"] = fileName.Trim();
            DataTable table = context.Store.Table("EwSysImageText");
            foreach (DataRow text in Texts(context.Store, id))
                text.Delete();
            foreach (string field in _TextFields)
            {
                string value;
                if (texts.TryGetValue(field + "_default", out value))
                    row[field] = string.IsNullOrEmpty(value) ? DBNull.Value : (object)value;
                foreach (KeyValuePair<string, string> text in texts.Where(t => t.Key.StartsWith(field + "_", StringComparison.OrdinalIgnoreCase)))
                {
                    string lang = text.Key.Substring(field.Length + 1).LangCorrection();
                    if (lang.Length == 0 || text.Value == null || string.Equals(text.Key, field + "_default", StringComparison.OrdinalIgnoreCase))
                        continue;
                    table.Rows.Add(id, field, lang, text.Value);
                }
            }
            row["Modified"] = DateTime.Now;
        }

        /// <summary>
        /// Request: Guid[], transform type: r90, r180, r270 (turned clockwise), fh, fv (flipped
        /// horizontally, vertically). The files are rewritten in their format.
        /// </summary>
        private void TransformImages(RequestContext context)
        {
            Guid[] ids = context.Reader.ReadGuidArray();
            string transform = context.Reader.ReadString();
            RotateFlipType type;
            switch (transform)
            {
                case "r90": type = RotateFlipType.Rotate90FlipNone; break;
                case "r180": type = RotateFlipType.Rotate180FlipNone; break;
                case "r270": type = RotateFlipType.Rotate270FlipNone; break;
                case "fh": type = RotateFlipType.RotateNoneFlipX; break;
                case "fv": type = RotateFlipType.RotateNoneFlipY; break;
                default: throw ServerException.NotFound("Unknown image transform '" + transform + "'.");
            }
            DataRow[] rows = ids.Select(id => FindImage(context.Store, id)).ToArray();
            foreach (DataRow row in rows)
                EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier((string)row["ParentObject"]));
            foreach (DataRow row in rows)
            {
                string file = ImageFile((Guid)row["Id"]);
                if (!File.Exists(file))
                    throw ServerException.NotFound("The image " + row["Id"] + " has no file.");
                using (Image image = EasyWebObjectsHandler.TryLoadImage(File.ReadAllBytes(file)))
                {
                    if (image == null)
                        throw new ServerException(ApplicationService.RetInternalError, "The file of the image " + row["Id"] + " is no image.");
                    image.RotateFlip(type);
                    ImageFormat format = row["ImageFormat"] is Guid formatGuid ? new ImageFormat(formatGuid) : ImageFormat.Png;
                    Save(image, file, format, row);
                }
                row["Modified"] = DateTime.Now;
            }
        }

        /// <summary>Request: parent object, Guid[]: the gallery in that order (images not named follow in theirs).</summary>
        private static void SetOrder(RequestContext context)
        {
            string parent = ReadParent(context);
            Guid[] order = context.Reader.ReadGuidArray();
            EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier(parent));
            DataRow[] gallery = Gallery(context.Store, parent);
            Renumber(order.Select(id => gallery.FirstOrDefault(r => (Guid)r["Id"] == id)).Where(r => r != null)
                .Concat(gallery.Where(r => !order.Contains((Guid)r["Id"]))).Distinct());
        }

        /// <summary>
        /// Request: Guid, offset, data, last part, position (nullable). The parts of a created image's
        /// file, in order; with the last the file must be an image, and the image goes to the
        /// position given in its gallery.
        /// </summary>
        private void UploadImage(RequestContext context)
        {
            Guid id = context.Reader.ReadGuid();
            int offset = context.Reader.ReadInt32();
            byte[] data = context.Reader.ReadByteArray();
            bool lastPart = context.Reader.ReadBoolean();
            int? position = context.Reader.ReadInt32Nullable();
            DataRow row = FindImage(context.Store, id);
            EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier((string)row["ParentObject"]));
            if (row["Uploaded"] is bool uploaded && uploaded)
                throw new ServerException(ApplicationService.RetInternalError, "The image " + id + " was uploaded already; replace it instead.");
            if (!ReceivePart(id, "upload", offset, data, lastPart, row))
                return;
            row["Uploaded"] = true;
            if (position.HasValue)
            {
                List<DataRow> gallery = Gallery(context.Store, (string)row["ParentObject"]).Where(r => r != row).ToList();
                gallery.Insert(Math.Max(0, Math.Min(position.Value, gallery.Count)), row);
                Renumber(gallery);
            }
        }

        /// <summary>Request: Guid, offset, data, last part: a new file for an image, in parts as UploadImage.</summary>
        private void ReplaceImage(RequestContext context)
        {
            Guid id = context.Reader.ReadGuid();
            int offset = context.Reader.ReadInt32();
            byte[] data = context.Reader.ReadByteArray();
            bool lastPart = context.Reader.ReadBoolean();
            DataRow row = FindImage(context.Store, id);
            EasyWebObjectsHandler.CheckCanEdit(context, new EwObjectIdentifier((string)row["ParentObject"]));
            if (ReceivePart(id, "replace", offset, data, lastPart, row))
                row["Uploaded"] = true;
        }

        /// <summary>
        /// Request: Guid, offset, length. Reply: the format Guid (nullable), then at most length
        /// bytes of the file from offset (none at its end).
        /// </summary>
        private void DownloadImage(RequestContext context)
        {
            Guid id = context.Reader.ReadGuid();
            int offset = context.Reader.ReadInt32();
            int length = context.Reader.ReadInt32();
            DataRow row = FindImage(context.Store, id);
            string file = ImageFile(id);
            if (!File.Exists(file))
                throw ServerException.NotFound("The image " + id + " has no file.");
            if (offset < 0 || length < 0)
                throw new ServerException(ApplicationService.RetInternalError, "A negative offset or length.");
            byte[] buffer;
            using (FileStream stream = File.OpenRead(file))
            {
                buffer = new byte[Math.Max(0, (int)Math.Min(length, stream.Length - offset))];
                stream.Position = Math.Min(offset, stream.Length);
                int read = 0;
                while (read < buffer.Length)
                    read += stream.Read(buffer, read, buffer.Length - read);
            }
            context.Writer.WriteGuidNullable(row["ImageFormat"] is Guid format ? format : (Guid?)null);
            context.Writer.WriteByteArray(buffer);
        }

        /// <summary>
        /// Writes a part at its offset (0 starts the file over) and, with the last, checks the
        /// file and moves it in place with its size and format. Returns whether the file is complete.
        /// </summary>
        private bool ReceivePart(Guid id, string kind, int offset, byte[] data, bool lastPart, DataRow row)
        {
            Directory.CreateDirectory(_ImagesPath);
            string part = PartFile(id, kind);
            if (offset == 0)
                File.Delete(part);
            long length = File.Exists(part) ? new FileInfo(part).Length : 0;
            if (offset != length)
                throw new ServerException(ApplicationService.RetInternalError, "A part at " + offset + " of the image " + id + " does not follow the " + length + " bytes received.");
            using (var stream = new FileStream(part, FileMode.Append, FileAccess.Write))
                stream.Write(data, 0, data.Length);
            if (!lastPart)
                return false;
            using (Image image = EasyWebObjectsHandler.TryLoadImage(File.ReadAllBytes(part)))
            {
                if (image == null)
                {
                    File.Delete(part);
                    throw new ServerException(ApplicationService.RetInternalError, "The file sent for the image " + id + " is no image.");
                }
                row["ImageFormat"] = FormatOf(File.ReadAllBytes(part));
                row["Width"] = image.Width;
                row["Height"] = image.Height;
            }
            string file = ImageFile(id);
            File.Delete(file);
            File.Move(part, file);
            row["Size"] = new FileInfo(file).Length;
            row["Modified"] = DateTime.Now;
            return true;
        }

        /// <summary>The format the file's data was written in (as GDI+ reads it).</summary>
        private static Guid FormatOf(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            using (Image image = Image.FromStream(stream))
                return image.RawFormat.Guid;
        }

        /// <summary>Saves in the format (JPEG at quality 90; a format GDI+ can't write as PNG) and updates the row.</summary>
        private static void Save(Image image, string file, ImageFormat format, DataRow row)
        {
            ImageCodecInfo codec = ImageCodecInfo.GetImageEncoders().FirstOrDefault(c => c.FormatID == format.Guid);
            if (codec == null)
            {
                format = ImageFormat.Png;
                codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == format.Guid);
            }
            string temp = file + ".new";
            if (format.Guid == ImageFormat.Jpeg.Guid)
            {
                using (var parameters = new EncoderParameters(1))
                {
                    parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                    image.Save(temp, codec, parameters);
                }
            }
            else
            {
                image.Save(temp, format);
            }
            File.Delete(file);
            File.Move(temp, file);
            row["ImageFormat"] = format.Guid;
            row["Width"] = image.Width;
            row["Height"] = image.Height;
            row["Size"] = new FileInfo(file).Length;
        }

        /// <summary>Writes the files of seeded images that have none yet, once.</summary>
        private void WriteSeedFiles(DataStore store)
        {
            DataTable seeds = store.Data.Tables["ew_seed_image_files"];
            if (seeds == null || seeds.Rows.Count == 0)
                return;
            Directory.CreateDirectory(_ImagesPath);
            foreach (DataRow seed in seeds.Select())
            {
                string file = ImageFile((Guid)seed["EwSysImageId"]);
                if (!File.Exists(file))
                    File.WriteAllBytes(file, (byte[])seed["Data"]);
                seed.Delete();
            }
        }

        private static string ReadParent(RequestContext context)
        {
            var parent = context.Reader.ReadSerializable<EwObjectIdentifier>();
            EwObjectIdentifier checkedParent = EasyWebObjectsHandler.ParseIdentifier(parent.Identifier);
            if (EasyWebObjectsHandler.IsKnownMissing(context.Store, checkedParent))
                throw ServerException.NotFound("No object " + parent.Identifier + ".");
            return EasyWebObjectsHandler.Canonical(checkedParent);
        }

        /// <summary>The images of the object, in order.</summary>
        private static DataRow[] Gallery(DataStore store, string parent)
        {
            return store.Table("EwSysImage").Select()
                .Where(r => string.Equals((string)r["ParentObject"], parent, StringComparison.OrdinalIgnoreCase))
                .OrderBy(r => (int)r["Position"]).ThenBy(r => r["Created"] is DateTime created ? created : DateTime.MinValue).ToArray();
        }

        private static void Renumber(IEnumerable<DataRow> rows)
        {
            int position = 0;
            foreach (DataRow row in rows)
            {
                if (!(row["Position"] is int current) || current != position)
                    row["Position"] = position;
                position++;
            }
        }

        private static DataRow[] Texts(DataStore store, Guid id)
        {
            return store.Table("EwSysImageText").Select().Where(r => (Guid)r["EwSysImageId"] == id).ToArray();
        }

        private static DataRow FindImage(DataStore store, Guid id)
        {
            DataRow row = store.Table("EwSysImage").Rows.Find(id);
            if (row == null)
                throw ServerException.NotFound("No image " + id + ".");
            return row;
        }

        private string ImageFile(Guid id)
        {
            return Path.Combine(_ImagesPath, id.ToString("N"));
        }

        private string PartFile(Guid id, string kind)
        {
            return Path.Combine(_ImagesPath, id.ToString("N") + "." + kind);
        }
    }
}
