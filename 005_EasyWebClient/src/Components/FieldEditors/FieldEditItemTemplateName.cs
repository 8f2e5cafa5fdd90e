/*
 * Wraps a single DevExpress text box as a string field editor for an item template name. The text
 * box gets the shared edit style and a localized default caption, and its changes are passed on to
 * DoEditValueChanged. Layout stretches the box to full size beside the caption. Folders is only
 * stored here and is not read by this code.
 */
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Components.FieldEditors
{
	public sealed partial class FieldEditItemTemplateName : FieldEditBaseStringBindableValue
	{
		public FieldEditItemTemplateName()
		{
			InitializeComponent();
			edit_ItemName.StyleController = SharedResources.Instance.StyleControllerEdits;
			CaptionControlAutoCreate = true;
			CaptionDefault = Lang_CaptionDefault;

			edit_ItemName.EditValueChanged += (a, b) => DoEditValueChanged();
		}

		public override bool ReadOnly
		{
			get { return edit_ItemName.Properties.ReadOnly; }
			set { edit_ItemName.Properties.ReadOnly = value; }
		}

		public override object EditValue
		{
			get
			{
				// Convert.ToString turns a null EditValue into "", so a cleared box and an empty
				// text both come out as null rather than "".
				string aValue = System.Convert.ToString(edit_ItemName.EditValue);
				if (string.IsNullOrEmpty(aValue))
					return null;
				return aValue;
			}
			// A null value becomes "" through Convert.ToString, which empties the text box.
			set { edit_ItemName.EditValue = System.Convert.ToString(value); }
		}

		public override string FieldNameDefault
		{
			get { return "ItemTemplateName"; }
		}

		#region Config parameters

		[FieldEditConfigParam]
		[System.ComponentModel.Category("EasyWeb")]
		[System.ComponentModel.Description("Folders from web root '/templates/controls/' (for more folders use ';' separator)")]
		public string Folders
		{
			get; set;
		}

		#endregion

		/// <summary>
		/// Returns the stored value unchanged; a null input returns null.
		/// </summary>
		public static string ConvertValueToString(string aValue)
		{
			return aValue;
		}

		protected override void UpdateSizes()
		{
			FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_ItemName);
		}
	}
}
