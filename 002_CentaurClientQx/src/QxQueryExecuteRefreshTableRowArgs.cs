/*
 * Event data for a custom row refresh; handlers set Loaded, which starts true, to report whether
 * the row was refreshed.
 */
using System;
using System.Data;
using Centaur.Data;

namespace Centaur.Client.Qx;

public class QxQueryExecuteRefreshTableRowArgs : EventArgs
{
    public DataRow DataRow { get; private set; }

    public Params Params { get; private set; }

    public bool Loaded { get; set; }

    public QxQueryExecuteRefreshTableRowArgs(DataRow aDataRow, Params aParams)
    {
        DataRow = aDataRow;
        Params = aParams;
        Loaded = true;
    }
}
