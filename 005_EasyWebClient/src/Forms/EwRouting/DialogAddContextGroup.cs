/*
 * Shows a modal dialog for adding a context group to a module. Execute takes the module tree item
 * from the "ItemData" entry, shows the module name read-only and fills a combo with the schema's
 * context groups. It builds one parameter editor per provider of the selected group, and changing
 * the group rebuilds the editors, carrying values over by identifier. OK passes only with a
 * selected group and no empty value; it then stores a Result under "Result" in the NamedParams
 * passed to Execute and closes with OK.
 */
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Windows.Forms.DevExpress;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using EasyWeb.Interfaces;
using EasyWeb.Client.Icons;

namespace EasyWeb.Client.Forms.EwRouting
{
  [PluginActionIconAttribute("icon_ew_routing", typeof(ResourceIcons), MainIcon = true)]
  public partial class DialogAddContextGroup : ExecuteFormBase
  {
    public class Result
    {
      public string ModuleIdentifier { get; set; }
      public string ContextGroupIdentifier { get; set; }
      public NamedParams ContextData { get; set; }
      public string Lang { get; set; }
    }

    #region fields

    private NamedParams _ExecuteState;
    /// <summary>
    /// Keeps every parameter value entered so far, keyed by provider identifier, across switches
    /// between context groups.
    /// </summary>
    private NamedParams _ContextData = new NamedParams();
    private TreeListItemDataModule _ModuleData;
    /// <summary>
    /// Same order as the combo items, so the combo's SelectedIndex indexes straight into this
    /// array.
    /// </summary>
    private EwRoutingSchemaContextGroupInfo[] _ContextGroupsInfo;

    private List<ContextParamEdit> _Edits = new List<ContextParamEdit>();
    #endregion fields

    #region constructor

    public DialogAddContextGroup()
    {
      InitializeComponent();
    }
    #endregion constructor

    public override bool Execute(NamedParams aParams)
    {
      _ExecuteState = aParams;
      _ModuleData = (TreeListItemDataModule)aParams["ItemData"];
      LoadFromObject();
      return ShowDialog() == DialogResult.OK;
    }

    private void LoadFromObject()
    {
      InitHeadView();
      InitContextTypeCombo();
    }

    private void InitHeadView()
    {
      edit_Module.EditValue = _ModuleData.SchemaInfo.ModuleName;
    }
    private void InitContextTypeCombo()
    {
      _ContextGroupsInfo = _ModuleData.SchemaInfo.GetContextGroupsInfo(true);

      foreach (var cgi in _ContextGroupsInfo)
        edit_ContextType.Properties.Items.Add(cgi.ContextGroupName);

      edit_ContextType.SelectedIndex = 0;

      // With one group or none there is nothing to choose, so the combo is locked.
      if (edit_ContextType.Properties.Items.Count <= 1)
        edit_ContextType.Properties.ReadOnly = true;

      CreateParamsEditors();
    }

    private EwRoutingSchemaContextGroupInfo ContextGroupInfoSelected
    {
      get
      {
        if (edit_ContextType.SelectedIndex > -1)
          return _ContextGroupsInfo[edit_ContextType.SelectedIndex];

        return null;
      }
    }

    private void CreateParamsEditors()
    {
      // Outgoing editor values are copied into _ContextData before _Edits is emptied, so a value
      // typed for an identifier reappears when the next group uses that identifier.
      panel_Params.Controls.Clear();
      SaveEditsToContextData();
      _Edits.Clear();

      var contextGroup = ContextGroupInfoSelected;
      if (contextGroup != null)
      {
        panel_ParamLang.Visible = contextGroup.LangContextVariable;
        var providers = contextGroup.GetParamProviders();
        int tabIndex = 1000;
        // Top-docked controls added later sit above earlier ones, so providers are added in
        // reverse to appear in their own order; tab indexes count down to match, e.g. with three
        // providers the third gets 999, the second 998 and the first 997.
        foreach (var provider in Enumerable.Reverse(providers))
        {
          var paramEdit = new ContextParamEdit();
          paramEdit.Dock = DockStyle.Top;
          paramEdit.InitParam(provider);
          paramEdit.TabIndex = --tabIndex;
          // A known identifier gets its remembered value; a new one seeds _ContextData with the
          // editor's initial value.
          if (_ContextData.Contains(provider.Identifier))
            paramEdit.EditValue = Convert.ToString(_ContextData[provider.Identifier]);
          else
            _ContextData.Add(provider.Identifier, paramEdit.EditValue);

          panel_Params.Controls.Add(paramEdit);
          _Edits.Add(paramEdit);
        }
      }

      panel_Params.Height = 0;
      Height = 20;
    }

    private void SaveEditsToContextData()
    {
      foreach (var paramEdit in _Edits)
        _ContextData[paramEdit.ParamIdentifier] = paramEdit.EditValue;
    }

    public NamedParams GetResultContextData()
    {
      // Built fresh from the current editors only, so values kept in _ContextData for other groups
      // stay out of the result; null means no group is selected.
      if (ContextGroupInfoSelected == null) return null;

      var result = new NamedParams();

      foreach (var paramEdit in _Edits)
        result[paramEdit.ParamIdentifier] = paramEdit.EditValue;


      return result;
    }

    private void DialogAddContextGroup_Load(object sender, EventArgs e)
    {
      sd_SelectLang.DataControler.UseDataNow();
      Height = 20;
    }

    private void edit_ContextType_SelectedIndexChanged(object sender, EventArgs e)
    {
      CreateParamsEditors();
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      // The flag stays true only when a group is selected and no value converts to an empty
      // string; otherwise the message is shown and the dialog stays open.
      bool error = true;
      NamedParams cd = GetResultContextData();
      if (cd == null)
        error = false;

      if (error)
        foreach (var cdValue in cd)
          if (String.IsNullOrEmpty(Convert.ToString(cdValue.Value)))
          {
            error = false;
            break;
          }

      if (!error)
      {
        MessageBox.Show((string)Lang_Params_Message, (string)Lang_Params_Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      Result result = new Result
      {
        ModuleIdentifier = _ModuleData.ModuleIdentifier,
        ContextGroupIdentifier = ContextGroupInfoSelected.ContextGroupIdentifier,
        ContextData = cd,
        Lang = EwUtils.LangOrAnyCorrection(Convert.ToString(edit_Lang.EditValue))
      };
      _ExecuteState["Result"] = result;
      DialogResult = DialogResult.OK;
    }

  }


}
