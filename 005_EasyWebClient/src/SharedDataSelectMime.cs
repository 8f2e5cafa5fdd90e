/*
 * Holds one shared table of file-extension records, loaded by a named query and used to look up a
 * record by extension. As with the other shared-data components, every member reads the static
 * instance, and the public constructors call UseDataNow through it.
 */
using Tortadex.Application.Data;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace EasyWeb.Client
{
  public partial class SharedDataSelectMime : Zenrilin.Windows.Forms.RefsComponent, ISharedData, IListSource
  {
    public SharedDataSelectMime(IContainer container)
    {
      container.Add(this);

      InitializeComponent();

      CodeInit();
    }

    public SharedDataSelectMime()
    {
      InitializeComponent();

      CodeInit();
    }

    /// <summary>
    /// Built only for the static field. It skips CodeInit because DataControler dereferences
    /// _Instance, which is still null during that initialisation.
    /// </summary>
    private SharedDataSelectMime(bool aInternal)
    {
      InitializeComponent();
    }

    protected void CodeInit()
    {
      DataControler.UseDataNow();
    }

    private static SharedDataSelectMime _Instance = new SharedDataSelectMime(true);

    public static SharedDataSelectMime Instance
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
    /// Returns the first row whose extension matches without regard to case, or null when none
    /// does. The upper-case column name still resolves, because DataTable column lookup falls back
    /// to a case-insensitive match.
    /// </summary>
    public System.Data.DataRow FindDataRowForExtension(string aExtension)
    {
      DataControler.UseDataNow();
      foreach (DataRow rData in Table.Rows)
      {
        if (System.StringComparer.OrdinalIgnoreCase.Compare(Convert.ToString(rData["EXTENSION"]), aExtension) == 0)
          return rData;
      }
      return null;
    }

		public IList GetList()
		{
			return ((IListSource)_Instance.tableData).GetList();
		}

		public bool ContainsListCollection { get { return false; } }
  }
}
