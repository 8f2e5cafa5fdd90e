using System;
using System.Xml;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using System.Windows.Forms;

namespace EasyWeb.Client.Graphics.Editors.PhotoPictureItem.EditorControl
{
	public partial class Editor_PhotoPicture : EditorControlProjectItemBase
	{
		public Editor_PhotoPicture()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		} // end of Editor_PhotoPicture

		#region ED - register data groups
		protected override string[] InternalDataNamesDownload
		{
			get
			{
				// Only the "properties" data group is downloaded and uploaded for this editor.
				return new string[] { "properties" };
			} // end of get
		} // end of InternalDataNamesDownload

		protected override string[] InternalDataNamesUpload
		{
			get
			{
				return new string[] { "properties" };
			} // end of get
		} // end of InternalDataNamesUpload
		#endregion

		protected override void LangContextChanged()
		{
			base.LangContextChanged();
			// Nastavení lang kontextu pro editory
			ItemDataManager.SetLangContext(this, true, LangContext);
		}

		protected override void InternalDataLoad()
		{
			base.InternalDataLoad();
			// Inicializace editoru ze složitého data
			ItemDataManager.LoadFromComplexData(this, true);
			// Datum - speciální kód
			System.DateTime date = System.DateTime.Now.Date;
			try
			{
				// XmlConvert throws on a missing or malformed attribute; the empty catch then
				// keeps today's date, so the editor always holds a DateTime.
				date = XmlConvert.ToDateTime(ItemData.Properties["info/@date"], XmlDateTimeSerializationMode.Local);
			} // end of try
			catch
			{
			} // end of catch
			this.edit_Date.EditValue = date;
		}

		protected override void InternalDataSave()
		{
			// Datum - speciální kód
			ItemData.Properties["info/@date"] = XmlConvert.ToString((System.DateTime)this.edit_Date.EditValue, XmlDateTimeSerializationMode.Local);
			// Naplnění složitého data z editoru
			ItemDataManager.SaveToComplexData(this, true);
			base.InternalDataSave();
		}

		private void edit_ValueChanged(object sender, EventArgs e)
		{
			// Any bound control change, including the date, marks the item as modified.
			base.IsModifiedSet();
		}

		public override bool ForceShowLanguageContextChangeTool
		{
			get
			{
				return false;
			}
		}
	}
}
