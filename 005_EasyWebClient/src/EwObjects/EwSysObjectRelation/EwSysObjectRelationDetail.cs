/*
 * Edits one object-relation record in a detail form. Create and edit both run the base start
 * logic, then apply an optional title passed in by the caller. Loading copies Note, Tags, Position
 * and three read-only identifiers from the record into editors. Saving writes back only Note, Tags
 * and Position, so the relation type, parent and item keep their loaded values. Tags go through a
 * conversion helper in both directions.
 */
using System;
using System.Windows.Forms;
using Zenrilin;
using Centaur;
using Tortadex.CentaurClient;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Windows.Forms;
using Centaur.Client;
using Centaur.Client.Qx;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Zenrilin.Windows.Forms.DevExpress;
using Tortadex.Client;

namespace EasyWeb.Client.EwObjects.EwSysObjectRelation
{
	///  TEMPLATE: DetailEditorForm_Singleton_Icarus

	[DetailEditorAttribute("ew_system:EwSysObjectRelation", null, null, new string[] { "Id" })]
	[PluginForm(Singleton=true)]
	public partial class EwSysObjectRelationDetail : DetailEditorFormValidation
	{
		public EwSysObjectRelationDetail()
		{
			InitializeComponent();
		}

		/// <summary>
		///  TEMPLATE: DetailEditorForm_OnStartCreate_Default #2
		/// </summary>
		protected override void editor_StartCreate(NamedParams parameters)
		{
			base.editor_StartCreate( parameters );

			// Shared so that create and edit get the same title handling.
			CommonOnStartInits( parameters );
		}
		/// <summary>
		///  TEMPLATE: DetailEditorForm_OnStartEdit_Default #2
		/// </summary>
		protected override void editor_StartEdit(NamedParams parameters)
		{
			base.editor_StartEdit( parameters );

			CommonOnStartInits( parameters );
		}
		/// <summary>
		/// Common Start Handler for both - Create and Edit Detail Form.
		/// </summary>
		private void CommonOnStartInits(NamedParams parameters)
		{

			// A missing, empty or whitespace-only title leaves the caption set from resources.
			string detailDialogTitle = parameters.GetStringOrDefault( "DetailDialogTitle", "" ).Trim();
			if( detailDialogTitle.Length > 0 ){
				this.Text = detailDialogTitle;
			}

		}
		/// <summary>
		/// TEMPLATE: DetailEditorForm_GetDataFromRecord_1
		/// </summary>
		protected override void editor_GetDataFromRecord()
		{
			base.editor_GetDataFromRecord();

			editNote.EditValue = Convert.ToString( record["Note"] );
			editTags.EditValue = EasyWeb.Interfaces.TagsHelper.ConvertTagsFromDbValue( Convert.ToString( record["Tags"] ) );
				// A null Position is shown as 1, which matches the spin editor's minimum of 1.
				editPosition.EditValue = Convert.ToString( record.GetNullable<int>("Position") ?? 1 );
				editRelationTypeIdentifier.EditValue = Convert.ToString( record["RelationTypeIdentifier"] );
				editItemObject.EditValue = Convert.ToString( record["ItemObjectId"] );
				editParentObject.EditValue = Convert.ToString( record["ParentObjectId"] );

		}
		/// <summary>
		/// TEMPLATE: DetailEditorForm_SetDataIntoRecord_1
		/// </summary>
		protected override void editor_SetDataIntoRecord()
		{
			base.editor_SetDataIntoRecord();

			record["Note"] = editNote.EditValueAsString;
			record["Tags"] = EasyWeb.Interfaces.TagsHelper.ConvertTagsToDbValue(editTags.EditValueAsString);
			// Ceiling rounds any fraction up, so 2.3 becomes 3, and any result of zero or below is
			// stored as 1.
			int posToSet = (int)Math.Ceiling( editPosition.Value );
			record["Position"] = posToSet > 0 ? posToSet : 1;
		}
		/// <summary>
		/// TEMPLATE: Disposing_Default #2
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container, which was also passed to the data record's constructor, is
			// disposed only on the managed path.
			if( disposing && (components != null) ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
