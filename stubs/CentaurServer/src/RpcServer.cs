// Stand-in for the Centaur application server: the HTTP side of the rpc transport
// (POST /centaur/rpc/Application/{CentaurLogin|CentaurLogout|CentaurRequest}, GET .../GetServerInfo,
// and the other rpc services, POST /centaur/rpc/<Service>/<Method>).
using System;
using System.IO;
using System.Net;
using System.Text;
using Centaur.Rpc;
using Zenrilin.Data.Transport;

namespace CentaurServer
{
    /// <summary>
    /// Reads each request body with the project's TransportReader, calls the application interface
    /// and writes its answer with TransportWriter, as 001's RpcServiceClient expects. Requests are
    /// served one after another, so the tables need no locking.
    /// </summary>
    public class RpcServer
    {
        private const string cServicePath = "/centaur/rpc/Application/";
        private const string cRpcPath = "/centaur/rpc/";

        private readonly ICentaurApplicationInterface _Application;
        private readonly HttpListener _Listener = new HttpListener();

        public RpcServer(ICentaurApplicationInterface application, int port)
        {
            _Application = application;
            Prefix = "http://127.0.0.1:" + port + "/";
            _Listener.Prefixes.Add(Prefix);
        }

        public string Prefix { get; private set; }

        public void Start()
        {
            _Listener.Start();
        }

        public void Run()
        {
            while (_Listener.IsListening)
            {
                HttpListenerContext context = _Listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    Answer(context.Response, HttpStatusCode.InternalServerError, Encoding.UTF8.GetBytes(e.Message));
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            string method = path.StartsWith(cServicePath, StringComparison.Ordinal) ? path.Substring(cServicePath.Length) : null;
            if (method == null && path.StartsWith(cRpcPath, StringComparison.Ordinal))
            {
                HandleService(context, path.Substring(cRpcPath.Length).Trim('/').Replace('/', ':'));
                return;
            }

            var input = new MemoryStream();
            context.Request.InputStream.CopyTo(input);
            input.Position = 0;
            var output = new MemoryStream();

            using (var reader = new TransportReader(input, Encoding.UTF8))
            using (var writer = new TransportWriter(output, Encoding.UTF8))
            {
                switch (method)
                {
                    case "CentaurLogin":
                        {
                            // Field order as 001's CentaurApplicationInterface writes it.
                            string userName = reader.ReadString();
                            string passwordHash = reader.ReadString();
                            InfoParam[] infoParams = reader.ReadSerializableArray<InfoParam>();
                            writer.WriteSerializable(_Application.CentaurLogin(userName, passwordHash, infoParams));
                            break;
                        }
                    case "CentaurLogout":
                        _Application.CentaurLogout(reader.ReadString());
                        break;
                    case "CentaurRequest":
                        {
                            string sessionId = reader.ReadString();
                            string action = reader.ReadString();
                            byte[] data = reader.ReadByteArray();
                            bool compressed = reader.ReadBoolean();
                            writer.WriteSerializable(_Application.CentaurRequest(sessionId, action, data, compressed));
                            break;
                        }
                    case "GetServerInfo":
                        writer.WriteSerializable(_Application.GetServerInfo());
                        break;
                    default:
                        Answer(context.Response, HttpStatusCode.NotFound, Encoding.UTF8.GetBytes("No such method: " + path));
                        return;
                }
                writer.Flush();
                Answer(context.Response, HttpStatusCode.OK, output.ToArray());
            }
        }

        /// <summary>
        /// The other rpc services (POST /centaur/rpc/&lt;Service&gt;/&lt;Method&gt;, e.g. ImagesService of
        /// 005's EwImagesService): the body goes as it is to the action "rpc:&lt;Service&gt;:&lt;Method&gt;"
        /// of the session named by the header "Authorization: Centaur &lt;session&gt;", and the action's
        /// output is the reply; a refusal is answered with its message and an HTTP error status.
        /// </summary>
        private void HandleService(HttpListenerContext context, string serviceMethod)
        {
            var input = new MemoryStream();
            context.Request.InputStream.CopyTo(input);
            string authorization = context.Request.Headers["Authorization"] ?? string.Empty;
            string sessionId = authorization.StartsWith("Centaur ", StringComparison.Ordinal) ? authorization.Substring("Centaur ".Length).Trim() : null;
            ResponseData response = _Application.CentaurRequest(sessionId, "rpc:" + serviceMethod, input.ToArray(), false);
            HttpStatusCode status = response.RetCode == 0 ? HttpStatusCode.OK
                : response.RetCode == ApplicationService.RetLoginError ? HttpStatusCode.Unauthorized
                : response.RetCode == ApplicationService.RetMissingObject ? HttpStatusCode.NotFound
                : HttpStatusCode.InternalServerError;
            Answer(context.Response, status, status == HttpStatusCode.OK ? response.Data : Encoding.UTF8.GetBytes(response.Message ?? string.Empty));
        }

        private static void Answer(HttpListenerResponse response, HttpStatusCode status, byte[] body)
        {
            response.StatusCode = (int)status;
            response.ContentType = status == HttpStatusCode.OK ? "application/octet-stream" : "text/plain; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
