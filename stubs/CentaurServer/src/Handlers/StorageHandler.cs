// Stand-in for the Centaur application server: the autoupdate calls of 015's AssemblyManager and
// DownloadHelper (get_assembly_list and storage:*), serving the files of a folder.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// The client calls these through CentaurProvider's CentaurMod_tortadex, which is the module
    /// "icarus". Paths such as "bin/Foo.dll" are taken relative to the files folder. Table: assemblies
    /// (name, type, offline, platform: ";"-separated OS code names, empty for all).
    /// </summary>
    public class StorageHandler
    {
        private readonly string _Root;

        public StorageHandler(string filesPath)
        {
            _Root = Path.GetFullPath(filesPath);
        }

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions["icarus:get_assembly_list"] = GetAssemblyList;
            actions["icarus:storage:get_dir_files_info"] = GetDirFilesInfo;
            actions["icarus:storage:get_file_info"] = GetFileInfo;
            actions["icarus:storage:load_file"] = LoadFile;
            actions["icarus:storage:load_file_part"] = LoadFilePart;
        }

        /// <summary>
        /// Params platform (the client's OS code names, ";"-separated). Answer: Params data, a
        /// DataSet with the table "assemblies" (name, type, offline, platform) of the rows for
        /// that platform.
        /// </summary>
        private static void GetAssemblyList(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            var platforms = new HashSet<string>(SplitList(Convert.ToString(request.Params.GetNullable("platform"))), StringComparer.OrdinalIgnoreCase);
            DataTable assemblies = context.Store.Table("assemblies");
            DataTable result = assemblies.Clone();
            result.TableName = "assemblies";
            foreach (DataRow row in assemblies.Rows)
            {
                string[] rowPlatforms = SplitList(Convert.ToString(row["platform"]));
                if (rowPlatforms.Length == 0 || rowPlatforms.Any(platforms.Contains))
                    result.ImportRow(row);
            }
            var data = new DataSet("data");
            data.Tables.Add(result);
            var response = new BlockParamsObjects();
            response.Params["data"] = data;
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params directory. Answer: Params data, a DataSet with the table "files" (name relative to
        /// the directory with "/" between folders, timestamp in UTC, length) of the files under it.
        /// </summary>
        private void GetDirFilesInfo(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string directory = ResolvePath(Convert.ToString(request.Params.GetNullable("directory")));
            var files = new DataTable("files");
            files.Columns.Add("name", typeof(string));
            files.Columns.Add("timestamp", typeof(DateTime));
            files.Columns.Add("length", typeof(long));
            if (Directory.Exists(directory))
            {
                foreach (string file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    var info = new FileInfo(file);
                    string name = file.Substring(directory.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                    files.Rows.Add(name, info.LastWriteTimeUtc, info.Length);
                }
            }
            var data = new DataSet("data");
            data.Tables.Add(files);
            var response = new BlockParamsObjects();
            response.Params["data"] = data;
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params file [, PartsHashesIncluding, PartSize]. Answer: Params exists, and for a file that
        /// exists length, timestamp (UTC), hash (Base64 of MD5) and, when asked, PartsHashes (the
        /// hash of each PartSize block, string[]).
        /// </summary>
        private void GetFileInfo(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string file = ResolvePath(Convert.ToString(request.Params.GetNullable("file")));
            var response = new BlockParamsObjects();
            bool exists = File.Exists(file);
            response.Params.Add("exists", DataType.Bool, exists);
            if (exists)
            {
                var info = new FileInfo(file);
                byte[] content = File.ReadAllBytes(file);
                response.Params.Add("length", DataType.Long, info.Length);
                response.Params.Add("timestamp", DataType.DateTime, info.LastWriteTimeUtc);
                response.Params.Add("hash", DataType.String, Hash(content, 0, content.Length));
                if (request.Params.GetNullable("PartsHashesIncluding") is bool parts && parts)
                {
                    int partSize = Convert.ToInt32(request.Params.GetNullable("PartSize"));
                    if (partSize <= 0)
                        throw new ServerException(ApplicationService.RetInternalError, "PartSize must be positive.");
                    var hashes = new List<string>();
                    for (int offset = 0; offset < content.Length; offset += partSize)
                        hashes.Add(Hash(content, offset, Math.Min(partSize, content.Length - offset)));
                    response.Params["PartsHashes"] = hashes.ToArray();
                }
            }
            context.WriteBlock(response);
        }

        /// <summary>Params file. Answer: Params exists and data (the whole file, Blob).</summary>
        private void LoadFile(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string file = ResolvePath(Convert.ToString(request.Params.GetNullable("file")));
            if (!File.Exists(file))
                throw ServerException.NotFound("No file '" + request.Params.GetNullable("file") + "'.");
            var response = new BlockParamsObjects();
            response.Params.Add("exists", DataType.Bool, true);
            response.Params.Add("data", DataType.Blob, File.ReadAllBytes(file));
            context.WriteBlock(response);
        }

        /// <summary>
        /// Params file, offset, count. Answer: Params exists, offset_over (true when offset is at
        /// or past the end) and data (at most count bytes from offset, Blob).
        /// </summary>
        private void LoadFilePart(RequestContext context)
        {
            BlockParamsObjects request = context.ReadBlock();
            string file = ResolvePath(Convert.ToString(request.Params.GetNullable("file")));
            var response = new BlockParamsObjects();
            bool exists = File.Exists(file);
            response.Params.Add("exists", DataType.Bool, exists);
            if (exists)
            {
                long offset = Convert.ToInt64(request.Params.GetNullable("offset"));
                int count = Convert.ToInt32(request.Params.GetNullable("count"));
                using (var stream = File.OpenRead(file))
                {
                    bool offsetOver = offset >= stream.Length;
                    var buffer = new byte[offsetOver ? 0 : Math.Max(0, (int)Math.Min(count, stream.Length - offset))];
                    if (!offsetOver)
                    {
                        stream.Position = offset;
                        int read = 0;
                        while (read < buffer.Length)
                            read += stream.Read(buffer, read, buffer.Length - read);
                    }
                    response.Params.Add("offset_over", DataType.Bool, offsetOver);
                    response.Params.Add("data", DataType.Blob, buffer);
                }
            }
            context.WriteBlock(response);
        }

        /// <summary>The full path of a client path; a path leading out of the files folder is refused.</summary>
        private string ResolvePath(string clientPath)
        {
            string relative = (clientPath ?? "").Replace('\\', '/').TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(Path.Combine(_Root, relative)).TrimEnd(Path.DirectorySeparatorChar);
            if (full != _Root.TrimEnd(Path.DirectorySeparatorChar) && !full.StartsWith(_Root.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.Ordinal))
                throw ServerException.NotFound("No file '" + clientPath + "'.");
            return full;
        }

        private static string Hash(byte[] data, int offset, int count)
        {
            using (var md5 = MD5.Create())
                return Convert.ToBase64String(md5.ComputeHash(data, offset, count));
        }

        private static string[] SplitList(string text)
        {
            return (text ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
        }
    }
}
