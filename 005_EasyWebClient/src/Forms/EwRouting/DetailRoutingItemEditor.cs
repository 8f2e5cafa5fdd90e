/*
 * Modal editor for one routing tree node. Execute takes the node from the "ItemData" parameter,
 * and LoadFromObject fills the header and edits according to the node's ItemDataType before the
 * dialog is shown. On OK, ValidateEdits checks the URL template and SaveToObject writes the values
 * back into that same node object, so the caller sees the changes in place. Execute returns true
 * only when the dialog closes with OK. _StartFocus carries the control to focus from InitHeadView
 * to the Shown handler.
 */
#region Using directives

using Tortadex.Application;
using Tortadex.SharedItems.FieldEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenrilin;

#endregion

namespace EasyWeb.Client.Forms.EwRouting
{
	
	[PluginActionIcon("icon_ew_routing", typeof(Icons.ResourceIcons), MainIcon = true)]
	public partial class DetailRoutingItemEditor : ExecuteFormBase
	{
		/// <summary>
		/// Node being edited, set by Execute; LoadFromObject and SaveToObject cast it by its
		/// ItemDataType, so it must be set before either runs.
		/// </summary>
		TreeListItemData _ItemData;
		/// <summary>
		/// Control chosen in InitHeadView to receive focus when the form is first shown.
		/// </summary>
		Control _StartFocus;

		public DetailRoutingItemEditor()
		{
			InitializeComponent();

		}

		void SetHeadViewFromRouteInfo(TreeListItemDataRoute aItemDataRoute)
		{
			// route
			panel_ModuleRoute.Visible = true;
			// Module and route names are joined, so module "News" with route "List" shows "News /
			// List".
			edit_ModuleRoute.EditValue = aItemDataRoute.DataInfo.ModuleName + " / " + aItemDataRoute.DataInfo.RouteName;

			// context
			panel_ContextGroup.Visible = true;
			edit_ContextGroup.EditValue = aItemDataRoute.DataInfo.GetContextGroupDescription();
		}

		void InitHeadView()
		{

			// ContextGroupLang and any unlisted type set nothing here, so title, panels, focus and
			// parameter editors keep their designer state.
			switch (_ItemData.ItemDataType)
			{
				case TreeListItemDataType.SubRoute:
					{
						// A sub-route shows its parent route's header but, unlike Route, does not
						// initialise the parameter editors.
						TreeListItemDataSubRoute itemData = (TreeListItemDataSubRoute)_ItemData;
						label_Title.Text = Lang_RouteVariant_Properties;
						SetHeadViewFromRouteInfo(itemData.TreeDataRoute);
						_StartFocus = edit_UrlTemplate;

						break;
					}
				
				case TreeListItemDataType.Route:
					{
						label_Title.Text = Lang_Route_Properties;

						{
							TreeListItemDataRoute itemData = (TreeListItemDataRoute)_ItemData;
							SetHeadViewFromRouteInfo(itemData);
							_StartFocus = edit_UrlTemplate;
							paramEditorsContainer.InitContainer(itemData.SchemaInfo.EditorMetaData);
						}

						break;
					}

				case TreeListItemDataType.ContextGroup:	// рутинг по умолчанию для контекста
					{
						label_Title.Text = Lang_Default_Context_Properties;

						{
							TreeListItemDataContextGroup itemData = (TreeListItemDataContextGroup)_ItemData;

							// module
							panel_Module.Visible = true;
							edit_Module.EditValue = itemData.TreeDataModule.SchemaInfo.ModuleName;

							// context
							panel_ContextGroup.Visible = true;
							edit_ContextGroup.EditValue = itemData.DataInfo.ContextDescription;

							paramEditorsContainer.InitContainer(itemData.SchemaInfo.EditorMetaData);
							_StartFocus = paramEditorsContainer;
						}

						break;
					}

				case TreeListItemDataType.ContextGroupLang:	// рутинг по умолчанию для контекста с языком
					break;
					
				case TreeListItemDataType.Module:	// рутинг по умолчанию для модуля
					{
						label_Title.Text = Lang_DefaultRouteModule_Properties;

						{
							TreeListItemDataModule itemData = (TreeListItemDataModule)_ItemData;

							// module
							panel_Module.Visible = true;
							edit_Module.EditValue = itemData.SchemaInfo.ModuleName;

							_StartFocus = paramEditorsContainer;

							paramEditorsContainer.InitContainer(itemData.SchemaInfo.EditorMetaData);
						}

						break;
					}
			}
		}

		void LoadFromObject()
		{
			InitHeadView();

			// Only SubRoute and Route get URL template and priority; making panel_UrlTemplate
			// visible is what later makes the template required in ValidateEdits.
			switch (_ItemData.ItemDataType)
			{
				case TreeListItemDataType.SubRoute:
					{
						TreeListItemDataSubRoute itemData = (TreeListItemDataSubRoute)_ItemData;

						edit_UrlTemplate.EditValue = itemData.DataInfo.UrlTemplate;
						edit_Priority.EditValue = itemData.DataInfo.Priority;
						panel_UrlTemplate.Visible = true;

						break;
					}
				
				case TreeListItemDataType.Route:
					{
						TreeListItemDataRoute itemData = (TreeListItemDataRoute)_ItemData;

						edit_UrlTemplate.EditValue = itemData.DataInfo.UrlTemplate;
						edit_Priority.EditValue = itemData.DataInfo.Priority;
						panel_UrlTemplate.Visible = true;

						break;
					}
			}

			// Parameters are loaded only when InitContainer created editors; null Params leaves
			// the editors at their defaults.
			if (paramEditorsContainer.HasAnyEditItem)
			{
				NamedParams dataParams = _ItemData.Params;
				if (dataParams != null)
				{
					paramEditorsContainer.LoadFromNamedParams(dataParams);
				}
			}
		}

		void SaveToObject()
		{
			switch (_ItemData.ItemDataType)
			{
				case TreeListItemDataType.SubRoute:
					{
						TreeListItemDataSubRoute itemData = (TreeListItemDataSubRoute)_ItemData;
						
						itemData.DataInfo.UrlTemplate = Convert.ToString(edit_UrlTemplate.EditValue);
						// The spin edit is limited to whole numbers from 1 to 999999 by the
						// designer settings.
						itemData.DataInfo.Priority = Convert.ToInt32(edit_Priority.EditValue);

						break;
					}
				
				case TreeListItemDataType.Route:
					{
						TreeListItemDataRoute itemData = (TreeListItemDataRoute)_ItemData;

						itemData.DataInfo.UrlTemplate = Convert.ToString(edit_UrlTemplate.EditValue);
						itemData.DataInfo.Priority = Convert.ToInt32(edit_Priority.EditValue);

						break;
					}
			}

			if (paramEditorsContainer.HasAnyEditItem)
			{
				NamedParams dataParams = _ItemData.Params;
				if (dataParams != null)
				{
					// Clearing first means the node keeps only the parameters the container writes
					// back; any other existing entries are dropped.
					dataParams.Clear();
					paramEditorsContainer.SaveToNamedParams(dataParams);
				}
			}
		}

		public override bool Execute(NamedParams aParams)
		{
			// LoadFromObject runs before ShowDialog, so every control is filled before the form
			// appears.
			_ItemData = (TreeListItemData)aParams["ItemData"];

			LoadFromObject();
			return ShowDialog() == DialogResult.OK;
		}

		bool ValidateEdits()
		{
			List<string> errors = new List<string>();

			// The template is required only while its panel is visible, that is for Route and
			// SubRoute; both null and empty values fail.
			if (panel_UrlTemplate.Visible && String.IsNullOrEmpty(Convert.ToString(edit_UrlTemplate.EditValue)))
				errors.Add(Lang_UrlTemplateRequired);

			if (errors.Count > 0)
			{
				MessageBox.Show(
					String.Join("\r\n", errors.ToArray()),
					Lang_Error,
					MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}

			return true;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// On failed validation DialogResult stays unset, so the dialog remains open for
			// correction.
			if (ValidateEdits())
			{
				SaveToObject();
				this.DialogResult = DialogResult.OK;
			}
		}

		private void DetailRoutingItemEditor_Load(object sender, EventArgs e)
		{
			// Runs inside ShowDialog, after Execute has already filled the controls and chosen
			// which panels are visible.
			this.Height = 20;
		}

		
		private void DetailRoutingItemEditor_Shown(object sender, EventArgs e)
		{
			// Focus is set here because a control can only take focus once the form is visible;
			// the field is cleared so this happens once.
			if (_StartFocus != null)
			{
				_StartFocus.Focus();
				_StartFocus = null;
			}
		}

	}
}
