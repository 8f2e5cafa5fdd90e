using System.Windows.Forms;
using Tortadex.Application.DetailEditors;
using Tortadex;


namespace Tortadex.Application.Data
{
	/// <summary>
	/// Component pro data, která jsou běžně používána v systému (jak v editorech, tak v numerikách v ovladačích s událostmi).
	/// 
	/// Automaticky handluje události pro DetailEditorInfo
	/// </summary>
	public class SharedDataControler : System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Subscription to detail editor updates starts only at EndInit, so a DataClass set by
		/// designer code before initialization is not subscribed twice.
		/// </summary>
		private bool _DataLoaded = false;
		private bool _IsInitialized = false;
		private string _DataClass = string.Empty;

		public SharedDataControler()
		{
		}

		public SharedDataControler(System.ComponentModel.IContainer components)
		{
			components.Add(this);
		}

		protected override void Dispose(bool disposing)
		{
			// Unsubscribes so the application-level handler list does not keep this component
			// alive after disposal.
			if (TortadexApplication.RuntimeMode && this._DataClass != string.Empty)
				TortadexApplication.DetailEditorItemUpdateHandlerRemove(this._DataClass, SharedDataControler_ItemUpdated);

			base.Dispose(disposing);
		}

		/// <summary>
		/// Only marks the data stale; nothing reloads until UseDataNow or ReloadDataNow is called.
		/// </summary>
		private void SharedDataControler_ItemUpdated(DetailEditorInfo sender, DataClassItemUpdatedEventArgs e)
		{
			this.SetDataExpired();
		}

		/// <summary>
		/// Refresh data now
		/// </summary>
		private void RefreshDataNow()
		{
			DoRefreshData();
		}

		/// <summary>
		/// RefreshData event for nominal event handler
		/// </summary>
		[System.ComponentModel.Category("Tortadex")]
		public event RefreshSharedData RefreshData;

		/// <summary>
		/// Internal event to handler - operate with _DataLoaded
		/// </summary>
		protected void DoRefreshData()
		{
			// With no handler, or in design mode, _DataLoaded stays false, so every UseDataNow
			// tries again. A failing handler leaves the data marked unloaded and rethrows.
			if (!TortadexApplication.DesignMode && this.RefreshData != null)
			{
				try
				{
					this.RefreshData();
					this._DataLoaded = true;
				}
				catch
				{
					this._DataLoaded = false;
					throw;
				}
			}
		}

		/// <summary>
		/// Ask only for refresh, if data are not loaded yet.
		/// </summary>
		public void UseDataNow()
		{
			if (!this._DataLoaded)
				this.RefreshDataNow();
		}

		/// <summary>
		/// Always reload data
		/// </summary>
		public void ReloadDataNow()
		{
			this._DataLoaded = false;
			this.RefreshDataNow();
		}

		/// <summary>
		/// Mark loaded datas as expired (loaded when data class is fired by detail editor change event)
		/// </summary>
		public void SetDataExpired()
		{
			this._DataLoaded = false;
		}

		//------------------Initialize--------------
		/// <summary>
		/// Detail editor name, for refreshing data after detail editor change - empty dont refresh
		/// </summary>
		[System.ComponentModel.Category("Tortadex Relations")]
		[System.ComponentModel.DefaultValue("")]
		public string DataClass
		{
			get { return this._DataClass; }
			set
			{
				// At runtime, the old subscription is removed before the value changes and the new
				// one added after, but only once initialized. Null is not equal to empty, so
				// setting null still calls the handler methods.
				if (TortadexApplication.RuntimeMode)
				{
					if (this._IsInitialized)
					{
						if (this._DataClass != string.Empty)
							TortadexApplication.DetailEditorItemUpdateHandlerRemove(this._DataClass, SharedDataControler_ItemUpdated);
					}

					this._DataClass = value;

					if (this._IsInitialized)
					{
						if (this._DataClass != string.Empty)
							TortadexApplication.DetailEditorItemUpdateHandlerAdd(this._DataClass, SharedDataControler_ItemUpdated);
					}
				}
				else
					this._DataClass = value;
			}
		}

		///<summary>
		/// Signaluje začátek inicializace. Konec je signalizován událostí EndInit.
		///</summary>
		public void BeginInit()
		{
		}

		///<summary>
		/// Signaluje konec inicializace.
		///</summary>
		public void EndInit()
		{
			// Outside runtime mode the component never becomes initialized, so later DataClass
			// changes never subscribe.
			if (TortadexApplication.RuntimeMode)
			{
				this._IsInitialized = true;

				if (this._DataClass != string.Empty)
					TortadexApplication.DetailEditorItemUpdateHandlerAdd(this._DataClass, SharedDataControler_ItemUpdated);
			}
		}
	}

	/// <summary>
	/// Event pro naslouchání u SharedData
	/// </summary>
	public delegate void RefreshSharedData();
}
