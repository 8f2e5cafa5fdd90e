/*
 * Provides one shared table of sections, loaded by a named query, for binding through IListSource.
 * Like the other shared components, each instance defers to the static instance's controller and
 * table, and the public constructors load data through UseDataNow on creation.
 */
using Tortadex.Application.Data;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace EasyWeb.Client
{
  public partial class SharedDataSelectSecion : Zenrilin.Windows.Forms.RefsComponent, ISharedData, IListSource
  {
    public SharedDataSelectSecion(IContainer container)
    {
      container.Add(this);

      InitializeComponent();

      CodeInit();
    }

    public SharedDataSelectSecion()
    {
      InitializeComponent();

      CodeInit();
    }

    /// <summary>
    /// Skips CodeInit because it runs while the static _Instance is still null, and DataControler
    /// reads _Instance.
    /// </summary>
    private SharedDataSelectSecion(bool aInternal)
    {
      InitializeComponent();
    }

    protected void CodeInit()
    {
      DataControler.UseDataNow();
    }

    private static SharedDataSelectSecion _Instance = new SharedDataSelectSecion(true);

    public static SharedDataSelectSecion Instance
    {
      get
      {
        return _Instance;
      }
    }

    [Browsable(false)]
    public Tortadex.Application.Data.SharedDataControler DataControler
    {
      get
      {
        return _Instance.dataControler;
      }
    }

    [Browsable(false)]
    public DataTable Table {
			get {
				return _Instance.tableData;
			}
		}

    private void dataControler_RefreshData()
    {
      _Instance.qxQuery.ExecuteFillDataTable();

			CalcGridTable();
    }
    
    private void CalcGridTable()
    {
			foreach(DataRow rData in Table.Rows)
			{
				CalcGridRow(rData);
			}
		}

		private void CalcGridRow(DataRow aDataRow)
		{
		}

		/// <summary>
		/// Returns the shared table's list, so binding any instance shows the same rows.
		/// </summary>
		public IList GetList()
		{
			return ((IListSource)_Instance.tableData).GetList();
		}

		public bool ContainsListCollection { get { return false; } }
  }
}
