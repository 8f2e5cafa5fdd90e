/*
 * Edits a set of web user roles as a checked list, where each list item's Value is the role key
 * and its text is a bracketed label. On init, LoadData fills unchecked items from a role data
 * source. EditValue reads the checked keys as one ";"-joined string and, when set, checks the
 * items it names, adding any that are missing. The user adds new roles through a name dialog,
 * which only accepts letters, digits and underscores. Checking an item or adding one raises the
 * edit-value change.
 */
using DevExpress.XtraEditors.Controls;
using EasyWeb.Client.Dialogs;
using Hyperion.WinFormsCross;
using Hyperion.WinFormsImpl.Controls;
using Tortadex.Application;
using Tortadex.SharedItems.FieldEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.FieldEditors
{
	[DefaultBindingProperty("EditValue")]
	public partial class FieldEditWebUserRole : FieldEditBaseStringBindableValue, ISupportInitialize
	{
		private const string cNewItemRegexMask = @"[A-Za-z0-9_]+";
		/// <summary>
		/// AddItem uses this anchored form so the whole trimmed name must match; "my_role" passes
		/// and "my role" fails.
		/// </summary>
		private const string cNewItemRegexPattern = @"^[A-Za-z0-9_]+$";
		private const string cRole = "Role";
		private const string cName = "Name";

		[Category("Icarus Edit")]
		[FieldEditConfigParam]
		public int EditHeight { get { return Height; } set { Height = value; } }

		/// <summary>
		/// The getter reads only the list's state, while the setter enables or disables the list
		/// and the add button together.
		/// </summary>
		public override bool ReadOnly
		{
			get { return !listBox.Enabled; }
			set { listBox.Enabled = butAdd.Enabled = !value; }
		}
		//--------------------------------------------------------
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object EditValue
		{
			// Setting passes false so the given roles become checked; loading passes true and
			// leaves new items unchecked.
			get { return GetListBoxData(); }
			set { SetListBoxData(value, false); }
		}
		//--------------------------------------------------------

		public FieldEditWebUserRole()
		{
			InitializeComponent();
			InitializeCustom();

			listBox.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(listBox_ItemCheck);
		}

		void InitializeCustom()
		{
			CaptionControlAutoCreate = true;
			FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, listBox, true);
		}

		protected override void UpdateSizes()
		{
			FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, listBox, true);
		}

		public event PrepareContextParamsHandler OnPrepareContextParams;

		/// <summary>
		/// Returns an empty NamedParams when nobody handles the event. The handler is copied to a
		/// local first, so an unsubscribe between the null check and the call cannot leave it null.
		/// </summary>
		protected virtual NamedParams PrepareContextParams()
		{
			NamedParams result = new NamedParams();
			
			PrepareContextParamsHandler f = OnPrepareContextParams;
            if (f != null) {
                PrepareContextParamsEventArgs arg = new PrepareContextParamsEventArgs(result);
                f(this, arg);
            }			

			return result;
		}

		public virtual void ReloadAfterContextChange()
		{
			LoadData();
		}

		/// <summary>
		/// Roles are loaded after the base init has run.
		/// </summary>
		protected override void EditInit()
		{
			base.EditInit();

			LoadData();
		}

		protected virtual void LoadData()
		{
			// Yields a table whose Role column is used as the key and whose Name column is used
			// for the label.
			DataTable aTable = HyperDataCrossHelper.GetDataFromSingletonDataSourceToDataTable(@"ew_system:EwSysWebUserRoleSelectData", null, false);
			SetListBoxData(aTable, true);
		}

		void butAdd_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			OpenAddItemDialog();
		}

		/// <summary>
		/// Ctrl+A selects every item; Insert and the numpad plus key both open the add dialog.
		/// </summary>
		void listBox_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.A: if (e.Control) { listBox.SelectAll(); e.Handled = true; } break;
				case Keys.Insert: 
				case Keys.Add: OpenAddItemDialog(); e.Handled = true; break;
			}
		}

		void listBox_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
		{
			DoEditValueChanged();
		}
		//-------------------------------------------

		void SetListBoxData(object aValue, bool aDataSource = true)
		{
			// Existing items are matched by key and are never removed or unchecked, so items
			// checked earlier stay checked after a new EditValue is set.
			if (DataUtils.IsNull(aValue)) return;

			IEnumerable<KeyValuePair<string, string>> parsedData = this.ParseData(aValue);
            if (parsedData == null) return;

			List<CheckedListBoxItem> items = listBox.Items.OfType<CheckedListBoxItem>().ToList();
			listBox.SuspendLayout();
			foreach (var val in parsedData)
			{
				CheckedListBoxItem item = items.SingleOrDefault(it => StringComparer.InvariantCulture.Compare(it.Value, val.Key) == 0);
				if (item == null)
				{
					item = new CheckedListBoxItem(val.Key, val.Value);
					listBox.Items.Add(item);
				}
				if (!aDataSource) item.CheckState = CheckState.Checked;
			}
			listBox.ResumeLayout();
		}

		IEnumerable<KeyValuePair<string, string>> ParseData(object aValue)
		{
			// A string is itself an IEnumerable, so it is checked first; otherwise it would be
			// read as a list of characters.
			string s = aValue as string;
			if (s != null) return ParseStringData(s);

			IEnumerable e = aValue as IEnumerable;
			if (e != null && Utils.GetGenericIEnumerables(aValue as IEnumerable).Any())
			{
				return e.OfType<object>().Select(it => GetParsedItem(it.ToString()));
			}
			DataTable aTable = aValue as DataTable;
			if ((aTable != null) && (!string.IsNullOrEmpty(cRole)) && aTable.Columns.Contains(cRole))
			{
				return aTable.AsEnumerable().Select
				(
                    rw => GetParsedItem(rw.Field<string>(cRole), rw.Field<string>(cName).NotNull().Trim())
				);
			}

            return Enumerable.Empty<KeyValuePair<string, string>>();
		}

		IEnumerable<KeyValuePair<string, string>> ParseStringData(string aValue)
		{
			// Both ';' and ',' separate entries and blank entries are dropped, so "admin;
			// editor,,x" yields admin, editor and x.
			if (string.IsNullOrEmpty(aValue)) yield break;

			foreach(string s in aValue.Split(new []{';',','}))
			{
				string val = s.NotNull().Trim();
				if (val.Length > 0) yield return GetParsedItem(val);
			}
		}

		KeyValuePair<string, string> GetParsedItem(string aRole, string aName = null)
		{
			// ("admin", "Administrator") gives the label "[admin] Administrator", while ("admin")
			// alone gives "[admin]".
			return new KeyValuePair<string, string>(aRole, string.Format("[{0}]{1}", aRole, string.IsNullOrEmpty(aName) ? "" : string.Format(" {0}", aName)));
		}

		object GetListBoxData()
		{
			string result = "";
			if ((listBox.Items == null) || (listBox.Items.Count == 0)) return result;
			// Joins only checked keys with ';', for example "admin;editor", which ParseStringData
			// can read back.
			return string.Join(";", listBox.Items.OfType<CheckedListBoxItem>().Where(it => it.CheckState == CheckState.Checked).Select(it => it.Value.ToString()).ToArray());
		}

		void AddItem(string aValue)
		{
			string val = ParseNewItem(aValue);
			// ParseNewItem returns null for invalid characters and an empty string for blank
			// input, so each case gets its own message.
			if (string.IsNullOrWhiteSpace(val))
			{
				if (val == null) ErrorHandlingManager.ShowMessageBox(Lang_InvalidChars, Lang_ValidChars);
				else ErrorHandlingManager.ShowMessageBox(Lang_Empty, Lang_Empty_Desc);
				return;
			}

			CheckedListBoxItem item = listBox.Items.OfType<CheckedListBoxItem>().SingleOrDefault(it => StringComparer.InvariantCulture.Compare(it.Value, val) == 0);
			if (item != null)
			{
				ErrorHandlingManager.ShowMessageBox(string.Format(Lang_Exists, val));
				return;
			}
			//-------------------------
			item = new CheckedListBoxItem(val, string.Format("[{0}]", val));
			item.CheckState = CheckState.Checked;
			listBox.Items.Add(item);
			listBox.SelectedItem = item;
			listBox.Refresh();
			//-------------------------
			DoEditValueChanged();
		}

		/// <summary>
		/// Returns an empty string for null-like or blank input, null when the trimmed text fails
		/// cNewItemRegexPattern, and otherwise the trimmed text.
		/// </summary>
		string ParseNewItem(object aValue)
		{
			if (DataUtils.IsNull(aValue)) return "";

			string s = aValue.ToString().Trim();
			if (s.Length > 0)
			{
				if (Regex.IsMatch(s, cNewItemRegexPattern)) return s;
				else return null;
			}
			return s;
		}

		void OpenAddItemDialog()
		{
			// The dialog is disposed after use, and focus returns to the list whether the dialog
			// was confirmed or cancelled.
			using (DialogItemName dg = new DialogItemName())
			{
				dg.NameType = DialogItemNameType.Role;
				if (dg.Execute()) AddItem(dg.NameValue);

				listBox.Focus();
			}
		}
		//------------------------------------------------------------

		[Category("Icarus")]
		[DefaultValue(true)]
		public bool AutoInit { get { return _AutoInit; } set { _AutoInit = value; } }
		/// <summary>
		/// IsAutoInitEnabled reports this flag to the base class, and the flag defaults to true.
		/// </summary>
		bool _AutoInit = true;

		protected override bool IsAutoInitEnabled
		{
			get { return AutoInit; }
		}

		#region ISupportInitialize Members

        /// <summary>
        /// Explicit interface members that forward to the base class's init bracket.
        /// </summary>
        void ISupportInitialize.BeginInit()
		{
			base.BeginInit();
		}

        void ISupportInitialize.EndInit()
		{
			base.EndInit();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)	components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
