/*
 * Holds one shared, process-wide table of news categories with Id (Guid), Name and Description
 * columns. The static instance builds its query, table and data controller in InitializeComponent.
 * When the controller raises RefreshData, the handler runs a query whose output table is that
 * shared table. The properties and GetList read from the static instance, so every instance
 * exposes the same data.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

using Tortadex.Application;
using Tortadex.Application.Data;
using Zenrilin;
using Zenrilin.Windows.Forms;

using Centaur.Client.Qx;
using DevExpress.XtraEditors;
using EasyWeb.Client;
using EasyWeb.Client.News;
#pragma warning disable 626

namespace EasyWeb.Client.News {
	/// <summary>
	/// Tabulka sdílená mezi aplikačními subsystémy (moduly)
	/// </summary>
	public class SharedDataSelectCategory : RefsComponent, ISharedData, System.ComponentModel.IListSource {
		private System.ComponentModel.IContainer components;
		private ModuleIndex moduleIndex;
		private Centaur.Client.Qx.QxQuery qxQuery;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableData;
		private System.Data.DataColumn tableData_Id;
		private System.Data.DataColumn tableData_Name;
		private System.Data.DataColumn tableData_Description;
		private Tortadex.Application.Data.SharedDataControler dataControler;

		/// <summary>
		/// Built by the parameterless constructor when the type initializes, so the query, table
		/// and controller exist before any caller reads Instance.
		/// </summary>
		private static readonly SharedDataSelectCategory _Instance = new SharedDataSelectCategory();

		/// <summary>
		/// Vrátí globální instanci třídy
		/// </summary>
		public static SharedDataSelectCategory Instance {
			get {
				return SharedDataSelectCategory._Instance;
			}
		}

		/// <summary>
		/// Vrátí objekt, který pomáhá řídit neblokující načítání dat (klientské přístup).
		/// </summary>
		[Browsable(false)]
		public SharedDataControler DataControler {
			get {
				// Reads _Instance rather than this, so an instance created with a container still
				// returns the global controller.
				return SharedDataSelectCategory._Instance.dataControler;
			}
		}

		/// <summary>
		/// Vrátí datovou tabulku.
		/// </summary>
		[Browsable(false)]
		public DataTable Table {
			get {
				return SharedDataSelectCategory._Instance.tableData;
			}
		}
		
		/// <summary>
		/// Obsluha události RefreshData vyvoláva dataControler pro načtení a aktualizaci obsahu sdílené tabulky
		/// </summary>
		private void dataControler_RefreshData() {
	        // Uses the global instance's query, whose OutDataTable is the shared tableData set in
	        // InitializeComponent.
	        _Instance.qxQuery.ExecuteFillDataTable();
		}

		public IList GetList() {
			// Data binding sees the global table's rows; ContainsListCollection returning false
			// marks the list as the table itself.
			return ((System.ComponentModel.IListSource)SharedDataSelectCategory._Instance.tableData).GetList();
		}

		public bool ContainsListCollection {
			get {
				return false;
			}
		}
		
		public SharedDataSelectCategory(System.ComponentModel.IContainer container) {
			container.Add(this);
			InitializeComponent();
		}
		
		public SharedDataSelectCategory() {
			InitializeComponent();
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			// components owns qxQuery and dataControler, so both are disposed here.
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.moduleIndex = new ModuleIndex();
			this.qxQuery = new Centaur.Client.Qx.QxQuery(this.components);
			this.tableData = new System.Data.DataTable();
			this.tableData_Id = new System.Data.DataColumn();
			this.tableData_Name = new System.Data.DataColumn();
			this.tableData_Description = new System.Data.DataColumn();
			this.dataControler = new Tortadex.Application.Data.SharedDataControler(this.components);
			this.dataSet = new System.Data.DataSet();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataControler)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			// 
			// qxQuery
			// 
			this.qxQuery.OutDataTable = this.tableData;
			this.qxQuery.QueryIdentifier = "EwNwsCategorySelect";
			this.qxQuery.QxModuleProvider = this.moduleIndex.QxModule;
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
				this.tableData_Id,
				this.tableData_Name,
				this.tableData_Description});
			this.tableData.TableName = "Data";
			// 
			// tableData_Id
			// 
			this.tableData_Id.ColumnName = "Id";
			this.tableData_Id.DataType = typeof(System.Guid);
			// 
			// tableData_Name
			// 
			this.tableData_Name.ColumnName = "Name";
			// 
			// tableData_Description
			// 
			this.tableData_Description.ColumnName = "Description";
			// 
			// dataControler
			// 
			this.dataControler.DataClass = "ew_news:EwNwsCategory";
			this.dataControler.RefreshData += new Tortadex.Application.Data.RefreshSharedData(this.dataControler_RefreshData);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "DataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
				this.tableData});
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataControler)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
		}
		#endregion

	}
}
