/*
 * Implements IQxQuery without any server request: filling and row refresh are handed to event
 * handlers, which receive the target table or row together with the shared Params. With no handler
 * attached, filling does nothing and refresh returns false. GetKeyFields returns an empty array
 * unless overridden.
 */
using System.Data;
using Centaur.Data;

namespace Centaur.Client.Qx;

public class QxQueryCustom : IQxQuery
{
    private readonly Params _Params = new Params();

    private DataTable _OutDataTable;

    public Params Params
    {
        get
        {
            return _Params;
        }
    }

    public virtual DataTable OutDataTable
    {
        get
        {
            return _OutDataTable;
        }
        set
        {
            _OutDataTable = value;
        }
    }

    public event QxQueryExecuteFillDataTableHandler OnExecuteFillDataTable;

    protected virtual void DoExecuteFillDataTable(DataTable dataTable)
    {
        if (this.OnExecuteFillDataTable != null)
        {
            this.OnExecuteFillDataTable(this, new QxQueryExecuteFillDataTableArgs(dataTable, Params));
        }
    }

    public virtual string[] GetKeyFields()
    {
        return new string[0];
    }

    public virtual void ExecuteFillDataTable()
    {
        DoExecuteFillDataTable(OutDataTable);
    }

    public event QxQueryExecuteRefreshTableRowHandler OnExecuteRefreshTableRow;

    /// <summary>
    /// The args start with Loaded set to true, so a handler that never sets it reports the row as
    /// refreshed.
    /// </summary>
    protected virtual bool DoExecuteRefreshTableRow(DataRow dataRow)
    {
        if (this.OnExecuteRefreshTableRow != null)
        {
            QxQueryExecuteRefreshTableRowArgs qxQueryExecuteRefreshTableRowArgs = new QxQueryExecuteRefreshTableRowArgs(dataRow, Params);
            this.OnExecuteRefreshTableRow(this, qxQueryExecuteRefreshTableRowArgs);
            return qxQueryExecuteRefreshTableRowArgs.Loaded;
        }
        return false;
    }

    public virtual bool ExecuteRefreshTableRow(DataRow aDataRow)
    {
        DataTable outDataTable = _OutDataTable;
        // True only when OutDataTable is set and owns the row; otherwise the refresh throws before
        // any handler runs.
        if (((outDataTable != null) ? new bool?(outDataTable == aDataRow.Table) : ((bool?)null)) == true)
        {
            return DoExecuteRefreshTableRow(aDataRow);
        }

        throw new CentaurClientException("DataRow must be member of DataTable assigned as OutDataTable to QxQuery!");
    }
}
