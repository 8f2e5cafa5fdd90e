// Stand-in for the Centaur application server: the call of the EasyWeb start screen (006_EasyWebClientElraLor),
// "ew_system:get_server_cultures", which its cultures button shows beside the client's.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Centaur.Data;
using Centaur.TransportProtocol;

namespace CentaurServer.Handlers
{
    /// <summary>
    /// Table: server_cultures (NAME = CurrentCulture or CurrentUICulture, CULTURE = the culture name the server
    /// runs its requests with).
    /// </summary>
    public class ElraLorHandler
    {
        private const string cModule = "ew_system:";

        /// <summary>The cultures a server thread has, by the names the client reads them under.</summary>
        private static readonly string[] _CultureNames = { "CurrentCulture", "CurrentUICulture" };

        public void Register(IDictionary<string, Action<RequestContext>> actions)
        {
            actions[cModule + "get_server_cultures"] = GetServerCultures;
        }

        /// <summary>
        /// Answer: Params CurrentCulture and CurrentUICulture, each the culture's name as the server knows it (a
        /// culture without a row is left out of the answer, which the client shows as empty).
        /// </summary>
        private static void GetServerCultures(RequestContext context)
        {
            context.ReadBlock();
            DataTable cultures = context.Store.Table("server_cultures");
            var response = new BlockParamsObjects();
            foreach (string name in _CultureNames)
            {
                DataRow row = cultures.Rows.Find(name);
                if (row == null || row["CULTURE"] is DBNull)
                    continue;
                CultureInfo culture;
                try
                {
                    culture = CultureInfo.GetCultureInfo(Convert.ToString(row["CULTURE"]));
                }
                catch (CultureNotFoundException)
                {
                    throw ServerException.NotFound("The server knows no culture '" + row["CULTURE"] + "' (server_cultures " + name + ").");
                }
                response.Params.Add(name, DataType.String, culture.Name);
            }
            context.WriteBlock(response);
        }
    }
}
