/*
 * Event data for a custom fill: the table to fill and the query's Params, both fixed at
 * construction.
 */
using System;
using System.Data;
using Centaur.Data;

namespace Centaur.Client.Qx;

public class QxQueryExecuteFillDataTableArgs : EventArgs
{
    public DataTable DataTable { get; private set; }

    public Params Params { get; private set; }

    public QxQueryExecuteFillDataTableArgs(DataTable aDataTable, Params aParams)
    {
        DataTable = aDataTable;
        Params = aParams;
    }
}
