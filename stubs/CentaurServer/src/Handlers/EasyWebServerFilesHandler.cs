// Stand-in for the Centaur application server: the server's own files that 005_EasyWebClient's
// project properties (UcPropertiesMain) show and edit: "ew_system:get_file",
// "ew_system:get_application_config" and "ew_system:set_application_config".
using System;
using System.Collections.Generic;
using System.Data;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Table: ew_server_files (FolderPath, the folder alias such as "{:centaur_root:}", empty for
    /// the application's folder; FilePath; FileContent). Answers carry result [Bool] and, when it
    /// is false, message.
    /// </summary>
    public class EasyWebServerFilesHandler
    {
        private const string cModule = "ew_system:";

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "get_file"] = GetFile;
            actions[cModule + "get_application_config"] = GetApplicationConfig;
            actions[cModule + "set_application_config"] = SetApplicationConfig;
        }

        /// <summary>Params FolderPath, FilePath, Encoding (a code page). Answer: FileContent.</summary>
        private static void GetFile(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            int codePage;
            if (!int.TryParse(Convert.ToString(request.GetNullable("Encoding")), out codePage))
            {
                context.WriteBlock(Failed("Unknown encoding '" + request.GetNullable("Encoding") + "'."));
                return;
            }
            // codePage is parsed only to refuse a non-numeric Encoding. The stored FileContent
            // string is then returned as it stands. A server reading the file from disk would
            // decode it in that code page, but this stub decodes nothing.
            WriteContent(context, FindFile(context, Convert.ToString(request.GetNullable("FolderPath")), Convert.ToString(request.GetNullable("FilePath"))));
        }

        /// <summary>Params FilePath, a file of the application's folder. Answer: FileContent.</summary>
        private static void GetApplicationConfig(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            WriteContent(context, FindFile(context, string.Empty, Convert.ToString(request.GetNullable("FilePath"))));
        }

        /// <summary>Params FilePath, FileContent: the file of the application's folder is written.</summary>
        private static void SetApplicationConfig(RequestContext context)
        {
            Params request = context.ReadBlock().Params;
            string filePath = Convert.ToString(request.GetNullable("FilePath"));
            DataRow row = FindFile(context, string.Empty, filePath);
            if (row == null)
            {
                row = context.Store.Table("ew_server_files").NewRow();
                row["FolderPath"] = string.Empty;
                row["FilePath"] = filePath;
                context.Store.Table("ew_server_files").Rows.Add(row);
            }
            row["FileContent"] = Convert.ToString(request.GetNullable("FileContent"));
            var response = new BlockParamsObjects();
            response.Params.Add("result", DataType.Bool, true);
            context.WriteBlock(response);
        }

        private static DataRow FindFile(RequestContext context, string folderPath, string filePath)
        {
            foreach (DataRow row in context.Store.Table("ew_server_files").Rows)
            {
                if (string.Equals(Convert.ToString(row["FolderPath"]), folderPath ?? string.Empty, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(Convert.ToString(row["FilePath"]).TrimStart('\\', '/'), (filePath ?? string.Empty).TrimStart('\\', '/'), StringComparison.OrdinalIgnoreCase))
                    return row;
            }
            return null;
        }

        private static void WriteContent(RequestContext context, DataRow row)
        {
            if (row == null)
            {
                context.WriteBlock(Failed("No such file."));
                return;
            }
            var response = new BlockParamsObjects();
            response.Params.Add("result", DataType.Bool, true);
            response.Params.Add("FileContent", DataType.String, Convert.ToString(row["FileContent"]));
            context.WriteBlock(response);
        }

        private static BlockParamsObjects Failed(string message)
        {
            var response = new BlockParamsObjects();
            response.Params.Add("result", DataType.Bool, false);
            response.Params.Add("message", DataType.String, message);
            return response;
        }
    }
}
