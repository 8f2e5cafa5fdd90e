/*
 * Shows sub-view placement records in a grid filled by a server query, and lets the user create,
 * edit and configure them. The constructor subscribes to the detail editor's item-updated event,
 * so a record created through tableViewManager_CustomCreate can be handed straight to Configure.
 * Configure looks up both providers in the dictionaries built by InitProviderLists and opens the
 * configuration dialog. It saves the returned XML on the server and then clears the sub-view
 * placement cache. InitView filters the query by placement and master object and hides those
 * columns while a filter is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client;
using Centaur.Client.Qx;
using Centaur.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using EasyWeb.Client.Forms.SubViews;
using EasyWeb.Client.Interfaces.SubViews;
using Tortadex.CentaurClient;
using Zenrilin;

namespace EasyWeb.Client.Components.SubViews
{
  public partial class SubViewsDefinitionControl
    : Tortadex.Application.UserControlWithState
  {
    /// <summary>
    /// Found for the table's data class; it is only assigned in runtime mode.
    /// </summary>
    private Tortadex.Application.DetailEditors.DetailEditorInfo _DetailEditorInfo;
    /// <summary>
    /// Set by DetailEditorInfoOnItemUpdated on a Create event and read by
    /// tableViewManager_CustomCreate once the editor returns; it keeps the last created item until
    /// the next Create.
    /// </summary>
    private object _CreatedItemId;
    private NamedParams _CreatedItemData;

    public SubViewsDefinitionControl()
    {
      InitializeComponent();

      // Outside runtime mode nothing here runs, so the provider dictionaries stay empty and the
      // saved column indexes stay at -1.
      if (Tortadex.Application.TortadexApplication.RuntimeMode)
      {
        _DetailEditorInfo = Tortadex.Application.TortadexApplication.DetailEditors.FindDetailEditorInfo(tableViewManager.DataClass);
        _DetailEditorInfo.ItemUpdated += new Tortadex.Application.DetailEditors.OnDataClassItemUpdatedHandler(DetailEditorInfoOnItemUpdated);

        InitProviderLists();

        // Saved so HandleQxQueryParamsAndColumnsVisibility can put these columns back after
        // InitView has hidden them.
        _ColSubViewPlacementDisplayNameVisibleIndexOriginal = colSubViewPlacementDisplayName.VisibleIndex;
        _ColMasterObjectSummaryVisibleIndexOriginal = colMasterObjectSummary.VisibleIndex;

        // For example, a Czech UI culture sends "cs".
        qxQueryGrid.Params["Lang"] = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
      }
    }

    #region Data - Create, Edit, Config

    /// <summary>
    /// Only Create events are recorded; updates and other kinds are ignored.
    /// </summary>
    private void DetailEditorInfoOnItemUpdated(Tortadex.Application.DetailEditors.DetailEditorInfo sender, Tortadex.Application.DetailEditors.DataClassItemUpdatedEventArgs a)
    {
      if (a.UpdateType == Tortadex.Application.DetailEditors.DataClassItemUpdateType.Create)
      {
        _CreatedItemId = a.ItemId;
        _CreatedItemData = a.ItemData;
      }
    }

    /// <summary>
    /// Both identifiers must be non-empty; otherwise one of three messages explains which is
    /// missing. The dictionary indexers throw KeyNotFoundException for an identifier with no
    /// registered provider.
    /// </summary>
    private void Configure(object id, NamedParams namedParams)
    {
      var subViewIdentifier = namedParams.GetStringNullableOrDefault("SubViewIdentifier");
      var subViewPlacementIdentifier = namedParams.GetStringNullableOrDefault("SubViewPlacementIdentifier");

      if (!string.IsNullOrEmpty(subViewIdentifier))
      {
        if (!string.IsNullOrEmpty(subViewPlacementIdentifier))
        {
          var subViewProvider = _SubViewProviders[subViewIdentifier];
          var subViewPlacementProvider = _SubViewPlacementProviders[subViewPlacementIdentifier];
          // Matches MasterObjectId ignoring case; gives null when nothing matches and throws if
          // more than one root object matches.
          var rootObject = subViewPlacementProvider.LoadRootObjects().SingleOrDefault(o => o.EwObjectIdentifier.Equals(namedParams.GetStringNullableOrDefault("MasterObjectId"), StringComparison.OrdinalIgnoreCase));

          var f = new SubViewConfigurationControlDialog(subViewProvider, subViewPlacementProvider, rootObject, namedParams.GetStringNullableOrDefault("XmlConfig"));
          if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
          {
            var xmlConfig = f.SerializeContent();

            // Only the XML is written; the row is then reloaded so the grid shows the stored
            // value.
            moduleIndex.QxModule.ExecuteParams("update_subview_xmlconfig", new Params { { "Id", id }, { "XmlConfig", xmlConfig } });

            tableViewManager.RefreshSelectedRow();

            // Cleared so later lookups of placements do not use data from before this change.
            SubViewsManager.ClearSubViewPlacementCache();
          }
        }
        else { MessageBox.Show(this, Lang_CannotConfig1); }
      }
      else
      {
        // Both identifiers empty gives message 2 and only the sub-view missing gives message 3;
        // only the placement missing was handled above with message 1.
        if (string.IsNullOrEmpty(subViewPlacementIdentifier)) { MessageBox.Show(this, Lang_CannotConfig2); }
        else { MessageBox.Show(this, Lang_CannotConfig3); }
      }
    }

    private void InitProviderLists()
    {
      // ToDictionary throws ArgumentException if two providers share an identifier.
      _SubViewProviders = SubViewsManager.GetSubViewProviders().ToDictionary(it => it.Identifier);
      _SubViewPlacementProviders = SubViewsManager.GetSubViewPlacementProviders().ToDictionary(it => it.Identifier);
    }

    #endregion

    #region Show

    /// <summary>
    /// An empty placement identifier sets its query parameter to null, while an empty master object
    /// removes its parameter entirely.
    /// </summary>
    public void InitView(string subViewPlacementIdentifier, string masterObject)
    {
      HandleQxQueryParamsAndColumnsVisibility(
        colSubViewPlacementDisplayName
        , tableGrid_SubViewPlacementIdentifier.ColumnName
        , subViewPlacementIdentifier
        , ref _ColSubViewPlacementDisplayNameVisibleIndexOriginal);

      HandleQxQueryParamsAndColumnsVisibility(
        colMasterObjectSummary
        , tableGrid_MasterObject.ColumnName
        , masterObject
        , ref _ColMasterObjectSummaryVisibleIndexOriginal
        , true);
    }

    /// <summary>
    /// With a value such as "X", the column is hidden and the parameter is added if absent, then
    /// set to "X" in both the query and SubViewParams. With an empty value, the saved index is
    /// restored, so a column that was never visible stays at -1.
    /// </summary>
    private void HandleQxQueryParamsAndColumnsVisibility(DevExpress.XtraGrid.Columns.GridColumn gridColumn
      , string queryParam
      , string value
      , ref int columnVisibleIndexOriginal
      , bool removeFromQueryParamsWhenUndefined = false)
    {
      if (!string.IsNullOrEmpty(value))
      {
        // Saving only when visible stops a second call with a value from overwriting the saved
        // index with -1.
        if (gridColumn.VisibleIndex >= 0) { columnVisibleIndexOriginal = gridColumn.VisibleIndex; }
        gridColumn.VisibleIndex = -1;

        // The parameter can be missing because an earlier call with an empty master object removed
        // it.
        if (!qxQueryGrid.Params.Contains(queryParam))
        {
          qxQueryGrid.Params.Add(new Param(queryParam, DataType.String, 0, "", true));
          tableViewManager.SubViewParams.Add(queryParam, value);
        }
        qxQueryGrid.Params[queryParam] = value;
        tableViewManager.SubViewParams[queryParam] = value;
      }
      else
      {
        gridColumn.VisibleIndex = columnVisibleIndexOriginal;

        if (removeFromQueryParamsWhenUndefined)
        {
          qxQueryGrid.Params.Remove(queryParam);
          tableViewManager.SubViewParams.Remove(queryParam);
        }
        else
        {
          qxQueryGrid.Params[queryParam] = null;
          tableViewManager.SubViewParams[queryParam] = null;
        }
      }
    }

    private void gridViewMain_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
    {
      // ListSourceRowIndex is a data-source index, so it is mapped to a row handle before the
      // DataRow is fetched.
      var dr = gridViewMain.GetDataRow(gridViewMain.GetRowHandle(e.ListSourceRowIndex));

      if (dr != null)
      {
        if (e.Column.Equals(colSubViewIdentifier))
        {
          e.DisplayText = GetDisplayName(true, dr, e.DisplayText);
        }
        else if (e.Column.Equals(colSubViewPlacementDisplayName))
        {
          e.DisplayText = GetDisplayName(false, dr, e.DisplayText);
        }
      }
    }

    /// <summary>
    /// Returns the provider's DisplayName for the row's identifier, or the grid's own text when no
    /// provider matches. A null or DBNull identifier becomes "", which matches nothing.
    /// </summary>
    private string GetDisplayName(bool isSubViewIdentifier, System.Data.DataRow dr, string originalValue)
    {
      ISubViewProvider operProvider;
      if (isSubViewIdentifier)
      {
        if (!_SubViewProviders.TryGetValue(dr["SubViewIdentifier"] as string ?? "", out operProvider)) { return originalValue; }
        else return operProvider.DisplayName;
      }
      else
      {
        ISubViewPlacementProvider placementProvider;
        if (!_SubViewPlacementProviders.TryGetValue(dr["SubViewPlacementIdentifier"] as string ?? "", out placementProvider)) { return originalValue; }
        else return placementProvider.DisplayName;
      }
    }
    #endregion

    #region user actions

    private void tableViewManager_CustomCreate(TableViewCustomActionEventArgs e)
    {
      // Seeds the editor with the placement and master object values that InitView put into
      // SubViewParams.
      var namedParams = new NamedParams(tableViewManager.SubViewParams);

      if (_DetailEditorInfo.Execute(Tortadex.Application.DetailEditors.DetailEditorAction.Create, Tortadex.Application.DetailEditors.DetailEditorFormExecuteType.Ok, namedParams))
      {
        // Expects the editor's Create event to have filled _CreatedItemId and _CreatedItemData
        // while Execute ran.
        Configure(_CreatedItemId, _CreatedItemData);
      }
    }

    private void btn_Configure_ItemClick(object sender, ItemClickEventArgs e)
    {
      var dr = tableViewManager.GetSelectedRow();

      if (dr != null)
      {
        var id = dr["Id"];

        Configure(id, new NamedParams(dr));
      }
    }

    private void tableViewManager_SelectionChanged(object sender, EventArgs e)
    {
      btn_Configure.Enabled = tableViewManager.SelectedRowsCount == 1;
    }

    private void tableViewManager_SelectionChangedDelayed(object sender, EventArgs e)
    {
      var selectedRow = tableViewManager.GetFocusedRow();
      int count = tableViewManager.SelectedRowsCount;

      switch (count)
      {
        // With nothing selected, the focused row is selected again; that selection change then
        // runs this handler with a count of 1.
        case 0:
          if (selectedRow != null)
          {
            tableViewManager.SelectRow(selectedRow);
          }
          return;
        case 1:
          btn_Configure.Enabled = true;
          return;
      }

      // Two or more selected rows disable Configure, because it works on a single row.
      btn_Configure.Enabled = false;
    }

    private void tableViewManager_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
    {
      if (gridViewMain.GetRow(e.RowHandle) != null &&
        !(bool)((System.Data.DataRowView)gridViewMain.GetRow(e.RowHandle))[colIsActive.FieldName])
      {
        // Inactive rows get a light grey background, and their IsActive cell is crimson.
        e.Appearance.BackColor = e.Column == colIsActive ? System.Drawing.Color.Crimson : System.Drawing.Color.FromArgb(240, 240, 240);
      }
    }

    private void tableViewManager_CustomEdit(TableViewCustomActionEventArgs e)
    {
      // Ctrl+edit opens the configuration dialog instead of the editor; with no selected row it
      // falls back to the default edit.
      if (Control.ModifierKeys == Keys.Control)
      {
        e.ExecuteDefaultAction = false;

        var dr = tableViewManager.GetSelectedRow();

        if (dr != null)
        {
          var id = dr["Id"];

          Configure(id, new NamedParams(dr));
          return;
        }
      }
      e.ExecuteDefaultAction = true;
    }

    #endregion
  }
}
