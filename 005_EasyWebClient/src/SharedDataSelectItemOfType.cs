/*
 * Keeps one lazily created list of project items per interface type, cached in a static table
 * keyed by the lower-cased type. When the shared data controller refreshes, it sends a remote
 * action carrying the interface type and copies the returned rows into the local table, leaving
 * Path empty. Every accessor goes through Instance. A component placed on a form with
 * InterfaceType set therefore reads the cached instance's table and controller, not its own.
 * GetNameOfItem calls UseDataNow on the controller before scanning the rows by Id.
 */
using Tortadex.Application.Data;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;

namespace EasyWeb.Client
{
  public partial class SharedDataSelectItemOfType : Zenrilin.Windows.Forms.RefsComponent, ISharedData, IListSource
  {
    /// <summary>
    /// Maps each lower-cased interface type to its instance; entries are never removed here.
    /// </summary>
    private static Hashtable _Instances = new Hashtable();
    private string _InterfaceType = string.Empty;

    public SharedDataSelectItemOfType(IContainer container)
    {
      container.Add(this);

      InitializeComponent();

      CodeInit();
    }

    public SharedDataSelectItemOfType()
    {
      InitializeComponent();

      CodeInit();
    }

    protected void CodeInit()
    {
    }

    public static SharedDataSelectItemOfType GetInstance(string aInterfaceType)
    {
      // Lower-casing here and in the InterfaceType setter makes "I.Std.X" and "i.std.x" share one
      // instance; a null argument throws.
      aInterfaceType = aInterfaceType.ToLowerInvariant();

      SharedDataSelectItemOfType Result = null;

      if (_Instances.Contains(aInterfaceType) == false)
      {
        Result = new SharedDataSelectItemOfType();
        Result.InterfaceType = aInterfaceType;
        _Instances[aInterfaceType] = Result;
      }
      else
      {
        Result = (SharedDataSelectItemOfType)_Instances[aInterfaceType];
      }

      return Result;
    }

    public static SharedDataSelectItemOfType InstanceEwTemplate
    {
      get
      {
        return SharedDataSelectItemOfType.GetInstance("i.std.aspxtemplate");
      }
    }

    [Category("Icarus")]
    [Browsable(false)]
    public string InterfaceType
    {
      get
      {
        return _InterfaceType;
      }
      set
      {
        _InterfaceType = value.ToLowerInvariant();
      }
    }

    [Browsable(false)]
    public SharedDataSelectItemOfType Instance
    {
      get
      {
        // Resolves through the static cache on each access, so an unset InterfaceType maps to the
        // instance stored under the empty string.
        return GetInstance(InterfaceType);
      }
    }

    [Browsable(false)]
    public Tortadex.Application.Data.SharedDataControler DataControler
    {
      get
      {
        return Instance.dataControler;
      }
    }

    [Browsable(false)]
    public DataTable Table {
			get {
				return Instance.tableData;
			}
		}
    
    private void dataControler_RefreshData()
    {
      // The request carries the current interface type; the response's Data parameter is cast to a
      // DataSet whose first table is copied row by row.
      csGetItems.Params["InterfaceType"] = InterfaceType;
      csGetItems.ExecuteRequest();

      DataTable lTableData = Table;
      lTableData.BeginLoadData();
      try
      {
        lTableData.Rows.Clear();
        DataTable TableData = ((DataSet)csGetItems.Response.Params["Data"]).Tables[0];

        foreach (DataRow rData in TableData.Rows)
        {
          DataRow rNew = lTableData.NewRow();
          rNew["Id"] = (Guid)rData["Id"];
          rNew["Name"] = Convert.ToString(rData["Name"]);
          rNew["Path"] = string.Empty;
          rNew["Modified"] = rData["Modified"];
          rNew["Created"] = rData["Created"];

          lTableData.Rows.Add(rNew);
        }
      }
      finally
      {
        // Runs even if the copy fails partway, so the rows already loaded are marked unchanged and
        // load mode is always ended.
        lTableData.AcceptChanges();
        lTableData.EndLoadData();
      }

      CalcGridTable();
    }

    private void CalcGridTable()
    {
      foreach (DataRow rData in Table.Rows)
      {
        CalcGridRow(rData);
      }
    }

    private void CalcGridRow(DataRow aDataRow)
    {
    }

    public string GetNameOfItem(Guid aGuid)
    {
      Instance.DataControler.UseDataNow();
      foreach (DataRow rData in Table.Rows)
      {
        if ((Guid)rData["Id"] == aGuid)
          return Convert.ToString(rData["Name"]);
      }
      // When no row matches, the Guid's own string form is returned instead of a name.
      return aGuid.ToString();
    }

    public IList GetList()
    {
      return ((IListSource)Instance.tableData).GetList();
    }

    [Browsable(false)]
    public bool ContainsListCollection { get { return false; } }
  }
}
