/*
 * Exposes one language list, loaded by a named query into a shared table, along with lookup
 * helpers over it. Every member reads the static _Instance's table and controller, so any
 * component created shows the same data. The public constructors call UseDataNow on creation. The
 * static helpers call UseDataNow before reading rows.
 */
using Tortadex.Application.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace EasyWeb.Client
{
  public partial class SharedDataSelectLanguage : Zenrilin.Windows.Forms.RefsComponent, ISharedData, IListSource
  {
    public SharedDataSelectLanguage(IContainer container)
    {
      container.Add(this);

      InitializeComponent();

      CodeInit();
    }

    public SharedDataSelectLanguage()
    {
      InitializeComponent();

      CodeInit();
    }

    /// <summary>
    /// Used only for the static instance. It skips CodeInit because DataControler reads _Instance,
    /// which is still null while this runs.
    /// </summary>
    private SharedDataSelectLanguage(bool aInternal)
    {
      InitializeComponent();
    }

    protected void CodeInit()
    {
      DataControler.UseDataNow();
    }

    private static SharedDataSelectLanguage _Instance = new SharedDataSelectLanguage(true);

    public static SharedDataSelectLanguage Instance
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
      // Fills the shared table straight from the query bound to it.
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

    public IList GetList()
    {
      return ((IListSource)_Instance.tableData).GetList();
    }

    public bool ContainsListCollection { get { return false; } }

    public static string GetLangName(string aLang)
    {
      Instance.DataControler.UseDataNow();
      foreach (DataRow rData in _Instance.Table.Rows)
      {
        // Compares codes without regard to case; an unknown code is returned unchanged.
        if (System.StringComparer.OrdinalIgnoreCase.Compare(Convert.ToString(rData["Lang"]), aLang) == 0)
          return Convert.ToString(rData["Name"]);
      }
      return aLang;
    }

    public static string[] GetSupportedLanguages()
    {
      List<string> rResult = new List<string>();
      Instance.DataControler.UseDataNow();
      foreach (DataRow rData in _Instance.Table.Rows)
      {
        rResult.Add(Convert.ToString(rData["Lang"]));
      }
      return rResult.ToArray();
    }

    public static Dictionary<string, string> GetSupportedLanguagesDictionary()
    {
      Dictionary<string, string> rResult = new Dictionary<string, string>();
      Instance.DataControler.UseDataNow();
      foreach (DataRow rData in _Instance.Table.Rows)
      {
        // Add throws ArgumentException if two rows carry the same Lang value.
        rResult.Add(
          Convert.ToString(rData["Lang"]),
          Convert.ToString(rData["Name"]));
      }
      return rResult;
    }
  }
}
