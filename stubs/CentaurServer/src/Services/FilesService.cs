// Stand-in for the Centaur application server: the rpc service "FilesService" that
// 005_EasyWebClient's EwFilesService calls (POST /centaur/rpc/FilesService/<Method>): listing and
// downloading the files of the web's folders (its logs, the control templates).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CentaurServer.Services
{
    /// <summary>
    /// The folders are those under "web" of the files folder ("log", "templates/controls/…"); "log"
    /// needs the permission "ew_system:app_log_file_get". RpcServer hands each call to the action
    /// "rpc:FilesService:&lt;Method&gt;" of the session the request's Authorization header names; the
    /// request and the reply are the Transport fields EwFilesService writes and reads, in its order.
    /// GetFileList hands out a token for the folder listed, which GetFilesInfos and DownloadFile take;
    /// tokens belong to the session, are kept in memory and last an hour.
    /// </summary>
    public class FilesService
    {
        private const string cService = "rpc:FilesService:";
        private static readonly TimeSpan _TokenLifetime = TimeSpan.FromHours(1);

        private readonly string _Root;
        private readonly Dictionary<string, FileListToken> _Tokens = new Dictionary<string, FileListToken>(StringComparer.Ordinal);

        private class FileListToken
        {
            public string SessionId;
            public string Directory;
            public DateTime Created;
            /// <summary>The sizes of the files GetFilesInfos reserved: a download serves no more than that.</summary>
            public readonly Dictionary<string, long> ReservedSizes = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        }

        public FilesService(string filesPath)
        {
            _Root = Path.Combine(Path.GetFullPath(filesPath), "web");
            Directory.CreateDirectory(Path.Combine(_Root, "log"));
            Directory.CreateDirectory(Path.Combine(_Root, "templates", "controls"));
        }

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cService + "GetFileList"] = GetFileList;
            actions[cService + "GetFilesInfos"] = GetFilesInfos;
            actions[cService + "DownloadFile"] = DownloadFile;
        }

        /// <summary>
        /// Request: directory, files mask (nullable, "*" when none). Reply: EwFileListResult (result,
        /// message, token, the names and sizes of the folder's files).
        /// </summary>
        private void GetFileList(RequestContext context)
        {
            string directory = context.Reader.ReadString();
            string mask = context.Reader.ReadStringNullable();
            string fullPath = ResolveDirectory(directory);
            bool result = false;
            string message = string.Empty, token = string.Empty;
            var files = new List<FileInfo>();
            if (fullPath == null)
                message = "The folder '" + directory + "' is not on the server.";
            else if (IsLogFolder(fullPath) && !context.Perms.HasPerm("ew_system:app_log_file_get"))
                message = "You may not download the server's logs.";
            else if (!Directory.Exists(fullPath))
                message = "The folder '" + directory + "' does not exist.";
            else
            {
                files = new DirectoryInfo(fullPath).GetFiles(string.IsNullOrEmpty(mask) ? "*" : mask)
                    .OrderBy(f => f.Name, StringComparer.OrdinalIgnoreCase).ToList();
                DropOldTokens();
                token = Guid.NewGuid().ToString("N");
                _Tokens.Add(token, new FileListToken { SessionId = context.Session.SessionId, Directory = fullPath, Created = DateTime.Now });
                result = true;
            }
            context.Writer.WriteBoolean(result);
            context.Writer.WriteStringNullable(message);
            context.Writer.WriteStringNullable(token);
            context.Writer.WriteStringArray(files.Select(f => f.Name).ToArray());
            context.Writer.WriteInt64Array(files.Select(f => f.Length).ToArray());
        }

        /// <summary>
        /// Request: token, file names, reserve. Reply: EwFileInfo[] (name, size; -1 for a file that
        /// is not there). With reserve the sizes are kept for the downloads of the token.
        /// </summary>
        private void GetFilesInfos(RequestContext context)
        {
            string tokenText = context.Reader.ReadString();
            string[] names = context.Reader.ReadStringArray();
            bool reserve = context.Reader.ReadBoolean();
            FileListToken token = FindToken(context, tokenText);
            if (token == null)
                throw ServerException.NotFound("The file list has expired; list the files again.");
            context.Writer.Write7BitEncodedInt(names.Length);
            foreach (string name in names)
            {
                string file = FileOf(token, name);
                long size = file != null && File.Exists(file) ? new FileInfo(file).Length : -1;
                if (reserve && size >= 0)
                    token.ReservedSizes[name] = size;
                context.Writer.WriteStringNullable(name);
                context.Writer.WriteInt64(size);
            }
        }

        /// <summary>
        /// Request: token, file name, offset, length. Reply: done (nullable: null when the token is
        /// not known, false when the file is no longer there, else true), then at most length bytes
        /// from offset (none at the end of the file or of its reserved size).
        /// </summary>
        private void DownloadFile(RequestContext context)
        {
            string tokenText = context.Reader.ReadString();
            string name = context.Reader.ReadString();
            int offset = context.Reader.ReadInt32();
            int length = context.Reader.ReadInt32();
            FileListToken token = FindToken(context, tokenText);
            string file = token == null ? null : FileOf(token, name);
            if (token == null || offset < 0 || length < 0)
            {
                context.Writer.WriteBooleanNullable(null);
                context.Writer.WriteByteArray(new byte[0]);
                return;
            }
            if (file == null || !File.Exists(file))
            {
                context.Writer.WriteBooleanNullable(false);
                context.Writer.WriteByteArray(new byte[0]);
                return;
            }
            byte[] buffer;
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                long end = token.ReservedSizes.TryGetValue(name, out long reserved) ? Math.Min(reserved, stream.Length) : stream.Length;
                buffer = new byte[Math.Max(0, (int)Math.Min(length, end - offset))];
                stream.Position = Math.Min(offset, end);
                int read = 0;
                while (read < buffer.Length)
                {
                    int n = stream.Read(buffer, read, buffer.Length - read);
                    if (n == 0)
                        break;
                    read += n;
                }
                if (read < buffer.Length)
                    Array.Resize(ref buffer, read);
            }
            context.Writer.WriteBooleanNullable(true);
            context.Writer.WriteByteArray(buffer);
        }

        /// <summary>The full path of a folder under the root, or null for one outside it.</summary>
        private string ResolveDirectory(string directory)
        {
            string relative = (directory ?? string.Empty).Replace('\\', '/').Trim('/').Replace('/', Path.DirectorySeparatorChar);
            string full = Path.GetFullPath(Path.Combine(_Root, relative)).TrimEnd(Path.DirectorySeparatorChar);
            string root = _Root.TrimEnd(Path.DirectorySeparatorChar);
            return full == root || full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal) ? full : null;
        }

        private bool IsLogFolder(string fullPath)
        {
            string log = Path.Combine(_Root, "log");
            return fullPath == log || fullPath.StartsWith(log + Path.DirectorySeparatorChar, StringComparison.Ordinal);
        }

        /// <summary>The file of that name in the token's folder, or null for a name that is no plain file name.</summary>
        private static string FileOf(FileListToken token, string name)
        {
            if (string.IsNullOrEmpty(name) || name != Path.GetFileName(name) || name == "." || name == ".." || name.IndexOfAny(new[] { '/', '\\' }) >= 0)
                return null;
            return Path.Combine(token.Directory, name);
        }

        private FileListToken FindToken(RequestContext context, string tokenText)
        {
            DropOldTokens();
            FileListToken token;
            return tokenText != null && _Tokens.TryGetValue(tokenText, out token) && token.SessionId == context.Session.SessionId ? token : null;
        }

        private void DropOldTokens()
        {
            foreach (string old in _Tokens.Where(t => DateTime.Now - t.Value.Created > _TokenLifetime).Select(t => t.Key).ToList())
                _Tokens.Remove(old);
        }
    }
}
