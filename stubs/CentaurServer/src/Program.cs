// Stand-in for the Centaur application server: the command line and the start of the listener.
using System;
using System.IO;

namespace CentaurServer
{
    /// <summary>
    /// mono CentaurServer.exe --port N [--data DIR] [--files DIR]
    /// --data: the folder of the data file (default: CentaurServer under the user's temp folder);
    /// --files: the folder served to the autoupdate calls (default: "files" in the data folder).
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string dataPath = Path.Combine(Path.GetTempPath(), "CentaurServer");
            string filesPath = null;

            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--port":
                        if (!int.TryParse(value, out port) || port <= 0 || port > 65535)
                            return Usage("--port needs a port number");
                        i++;
                        break;
                    case "--data":
                        if (string.IsNullOrEmpty(value))
                            return Usage("--data needs a folder");
                        dataPath = value;
                        i++;
                        break;
                    case "--files":
                        if (string.IsNullOrEmpty(value))
                            return Usage("--files needs a folder");
                        filesPath = value;
                        i++;
                        break;
                    default:
                        return Usage("unknown argument '" + args[i] + "'");
                }
            }
            if (port == 0)
                return Usage("--port is required");

            dataPath = Path.GetFullPath(dataPath);
            filesPath = Path.GetFullPath(filesPath ?? Path.Combine(dataPath, "files"));
            Directory.CreateDirectory(dataPath);
            Directory.CreateDirectory(filesPath);

            string seedFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "seed.xml");
            var store = DataStore.Open(Path.Combine(dataPath, "centaur_data.xml"), seedFile);
            var application = new ApplicationService(store, filesPath);
            var server = new RpcServer(application, port);
            server.Start();
            Console.WriteLine("listening on " + server.Prefix);
            Console.Out.Flush();
            server.Run();
            return 0;
        }

        private static int Usage(string message)
        {
            Console.Error.WriteLine("CentaurServer: " + message);
            Console.Error.WriteLine("usage: mono CentaurServer.exe --port N [--data DIR] [--files DIR]");
            return 2;
        }
    }
}
