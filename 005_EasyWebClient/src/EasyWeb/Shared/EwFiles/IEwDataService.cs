/*
 * Data service contract: nested string info maps, SQL query results as a list of Hashtables, and a
 * log string.
 */
using System.Collections;
using System.Collections.Generic;

namespace EasyWeb.Shared.EwFiles
{
    public interface IEwDataService
    {
        Dictionary<string, Dictionary<string, string>> GetInfo();

        IList<Hashtable> Request(string sqlQuery);

        string GetLog();
    }
}
