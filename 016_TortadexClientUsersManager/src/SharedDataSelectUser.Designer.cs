using System.Data;

namespace Tortadex.Client.UsersManager
{
    partial class SharedDataSelectUser
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

		#region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.moduleIndex = new ModuleIndex();
			this.dataSet = new System.Data.DataSet();
			this.tableData = new System.Data.DataTable();
			this.tableData_UID = new System.Data.DataColumn();
			this.tableData_LOGIN_NAME = new System.Data.DataColumn();
			this.tableData_USER_NAME = new System.Data.DataColumn();
			this.tableData_BLOCKED = new System.Data.DataColumn();
			this.tableData_ID = new System.Data.DataColumn();
			this.dataControler = new Tortadex.Application.Data.SharedDataControler();
			this.getAccountsListQuery = new Centaur.Client.Qx.CentaurDataQuery();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataControler)).BeginInit();
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "DataSet";
			this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
			// 
			// tableData
			// 
			this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableData_UID,
            this.tableData_LOGIN_NAME,
            this.tableData_USER_NAME,
            this.tableData_BLOCKED,
            this.tableData_ID});
			this.tableData.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "UID"}, true)});
			this.tableData.PrimaryKey = new System.Data.DataColumn[] {
        this.tableData_UID};
			this.tableData.TableName = "Data";
			// 
			// tableData_UID
			// 
			this.tableData_UID.AllowDBNull = false;
			this.tableData_UID.ColumnName = "UID";
			// 
			// tableData_LOGIN_NAME
			// 
			this.tableData_LOGIN_NAME.ColumnName = "LOGIN_NAME";
			// 
			// tableData_USER_NAME
			// 
			this.tableData_USER_NAME.ColumnName = "USER_NAME";
			// 
			// tableData_BLOCKED
			// 
			this.tableData_BLOCKED.ColumnName = "BLOCKED";
			this.tableData_BLOCKED.DataType = typeof(bool);
			// 
			// tableData_ID
			// 
			this.tableData_ID.ColumnName = "ID";
			this.tableData_ID.DataType = typeof(int);
			// 
			// dataControler
			// 
			this.dataControler.RefreshData += new Tortadex.Application.Data.RefreshSharedData(this.dataControler_RefreshData);
			// 
			// getAccountsListQuery
			// 
			this.getAccountsListQuery.Lines = new string[0];
			this.getAccountsListQuery.ModuleProvider = this.moduleIndex.ModuleUsersManager;
			this.getAccountsListQuery.OutDataTable = this.tableData;
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataControler)).EndInit();

        }

		#endregion

		private ModuleIndex moduleIndex;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable tableData;
		private System.Data.DataColumn tableData_UID;
		private System.Data.DataColumn tableData_LOGIN_NAME;
		private System.Data.DataColumn tableData_USER_NAME;
		private System.Data.DataColumn tableData_BLOCKED;
		private Centaur.Client.Qx.CentaurDataQuery getAccountsListQuery;
		private System.Data.DataColumn tableData_ID;
		private Tortadex.Application.Data.SharedDataControler dataControler;
	}
}
