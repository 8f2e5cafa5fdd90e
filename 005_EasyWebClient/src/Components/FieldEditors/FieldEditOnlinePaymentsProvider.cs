/*
 * Shows online payment providers in a combo editor and checks the chosen value against the loaded
 * list. EditInit and ReloadAfterContextChange both fetch a table from the
 * ew_system:EwOnlinePaymentsProviderSelectData singleton data source. Its Value and DisplayName
 * columns become ValueOptionItem entries in the combo. Each combo change is passed to
 * DoEditValueChanged and then checked, and a value not among the items shows a formatted error on
 * the combo. Value, caption, caption width, read-only state and nullability all live on the inner
 * combo.
 */
namespace EasyWeb.Client.Components.FieldEditors
{
	using System.ComponentModel;
	using System.Data;
	using System.Linq;
	using Tortadex.SharedItems.FieldEditors;
	using Hyperion.WinFormsCross;
	using Hyperion.WinFormsImpl.Controls;
	using Zenrilin;
	using Zenrilin.Data;

	using Tortadex.SharedItems.Controls;
	using EasyWeb.Client.Properties;

	[DefaultBindingProperty("EditValue")]
	public partial class FieldEditOnlinePaymentsProvider : FieldEditBaseStringBindableValue, System.ComponentModel.ISupportInitialize
	{
		public FieldEditOnlinePaymentsProvider()
        {
			InitializeComponent();
			// Listeners are notified first, then the new value is checked against the current
			// items.
			this.editCombo.EditValueChanged += (a, b) =>
			{
				this.DoEditValueChanged();
				this.CheckForErrors(this.editCombo.EditValue);
			};
			InitializeCustom();
		}

		private void InitializeCustom()
		{
			CaptionControlAutoCreate = true;
		}


		#region Base

		public override bool ReadOnly
		{
			get { return editCombo.ReadOnly; }
			set { editCombo.ReadOnly = value; }
		}

		public override bool Nullable
		{
			get { return this.editCombo.Nullable; }
			set { this.editCombo.Nullable = value; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override object EditValue
		{
			get { return this.editCombo.EditValue; }
			set { this.editCombo.EditValue = value; }
		}

		public override string Caption
		{
			get { return this.editCombo.Caption; }
			set { this.editCombo.Caption = value; }
		}

		public override int CaptionWidth
		{
			get { return this.editCombo.CaptionWidth; }
			set { this.editCombo.CaptionWidth = value; }
		}
		#endregion

		#region Context parameters

		public event PrepareContextParamsHandler OnPrepareContextParams;

		/// <summary>
		/// Starts with an empty NamedParams and lets any OnPrepareContextParams subscriber fill it
		/// through the event args. The handler is copied to a local before the null check and call.
		/// </summary>
		protected virtual NamedParams PrepareContextParams()
		{
			var ret = new NamedParams();

			var onPrepareContextParams = this.OnPrepareContextParams;
			if (onPrepareContextParams != null)
			{
				var e = new PrepareContextParamsEventArgs(ret);
				onPrepareContextParams(this, e);
			}

			return ret;
		}

		#endregion

		#region ReloadAfterContextChange
		public virtual void ReloadAfterContextChange()
		{
			// Reloads the items with the same fetch used by EditInit.
			LoadData();
		}
		#endregion

		#region EditInit

		protected override void EditInit()
		{
			base.EditInit();
			// The base initialization runs before the items are loaded.
			LoadData();
		}

		#region DataLoading
		protected virtual void LoadData()
		{
			var table = HyperDataCrossHelper.GetDataFromSingletonDataSourceToDataTable(
				"ew_system:EwOnlinePaymentsProviderSelectData", null, false);
			this.SetComboData(table, true);
		}
		#endregion

		#endregion

		#region CheckForErrors

		/// <summary>
		/// A null, empty or whitespace-only value clears the error. Any other value must match
		/// exactly one item's Value. For example, "xyz" with no matching item shows the not-found
		/// message built from "xyz". Item values must be unique, because SingleOrDefault throws if
		/// two items match.
		/// </summary>
		private void CheckForErrors(object editValue)
		{
			var showError = false;
			var value = "";
			if (!DataUtils.IsNull(editValue))
			{
				value = editValue.ToString();
				if (!string.IsNullOrWhiteSpace(value))
				{
					var item = this.editCombo.Items.OfType<ValueOptionItem>().SingleOrDefault(i => i.Value == value);
					showError = item == null;
				}
			}

			if (showError)
			{
				var error = string.Format(Resources.FieldEditOnlinePaymentsProvider_NotFoundError_FormatString, value);
				this.editCombo.SetError(error);
			}
			else
			{
				this.editCombo.SetError("");
			}
		}

		#region SetComboData

		private void SetComboData(object aValue, bool aDataSource = true)
		{
			// A null result from the data source leaves the existing items unchanged.
			if (DataUtils.IsNull(aValue))
				return;

			var pairs = this.ParseData(aValue);
			if (pairs == null)
				return;

			this.editCombo.SuspendLayout();

			// The lazy pairs from ParseData are only read here, in ToArray. An empty sequence
			// leaves the combo with an empty item array.
			this.editCombo.SetItems(
				pairs.Select(it => new ValueOptionItem { Value = it.Key, Text = it.Value }).ToArray(), true, true);
			this.editCombo.ResumeLayout();
		}

		private const string cValue = "Value";
		private const string cDisplayName = "DisplayName";
		private System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>>
			ParseData(object aValue)
		{
			// Only a DataTable that has a Value column yields pairs. Any other input gives an
			// empty sequence. DisplayName supplies each item's text.
			var dt = aValue as System.Data.DataTable;
			if ((dt != null) && dt.Columns.Contains(cValue))
			{
				return dt.AsEnumerable().Select(
					rw => new System.Collections.Generic.KeyValuePair<string, string>(
					rw.Field<string>(cValue), rw.Field<string>(cDisplayName)));
			}
			else
			{
				return Enumerable.Empty<System.Collections.Generic.KeyValuePair<string, string>>();
			}
		}
		#endregion

		#endregion
		#region AutoInit

		private bool _AutoInit = true;

		[Category("Icarus")]
		[DefaultValue(true)]
		public bool AutoInit
		{
			get { return _AutoInit; }
			set { _AutoInit = value; }
		}

		/// <summary>
		/// Automatic initialization follows AutoInit, which defaults to true.
		/// </summary>
		protected override bool IsAutoInitEnabled
		{
			get { return AutoInit; }
		}
		#endregion



		#region ISupportInitialize Members

		/// <summary>
		/// Explicit ISupportInitialize members pass straight to the base class's BeginInit and
		/// EndInit.
		/// </summary>
		void System.ComponentModel.ISupportInitialize.BeginInit()
		{
			base.BeginInit();
		}

		void System.ComponentModel.ISupportInitialize.EndInit()
		{
			base.EndInit();
		}

		#endregion
	}
}
