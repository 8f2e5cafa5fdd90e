namespace EasyWeb.Client
{
  partial class SharedDataSelectItemOfType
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
      if (disposing && (components != null))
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
      this.components = new System.ComponentModel.Container();
      this.moduleIndex = new ModuleIndex();
      this.tableData = new System.Data.DataTable();
      this.tableData_Id = new System.Data.DataColumn();
      this.dataColumn1 = new System.Data.DataColumn();
      this.dataColumn2 = new System.Data.DataColumn();
      this.dataColumn3 = new System.Data.DataColumn();
      this.dataColumn4 = new System.Data.DataColumn();
      this.dataControler = new Tortadex.Application.Data.SharedDataControler(this.components);
      this.dataSet = new System.Data.DataSet();
      this.csGetItems = new Centaur.Client.CentaurParamsService(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataControler)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
      // 
      // tableData
      // 
      this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
            this.tableData_Id,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4});
      this.tableData.TableName = "Data";
      // 
      // tableData_Id
      // 
      this.tableData_Id.ColumnName = "Id";
      this.tableData_Id.DataType = typeof(System.Guid);
      // 
      // dataColumn1
      // 
      this.dataColumn1.ColumnName = "Name";
      // 
      // dataColumn2
      // 
      this.dataColumn2.ColumnName = "Created";
      this.dataColumn2.DataType = typeof(System.DateTime);
      // 
      // dataColumn3
      // 
      this.dataColumn3.ColumnName = "Modified";
      this.dataColumn3.DataType = typeof(System.DateTime);
      // 
      // dataColumn4
      // 
      this.dataColumn4.ColumnName = "Path";
      // 
      // dataControler
      // 
      this.dataControler.DataClass = "ProjectItemTypes";
      this.dataControler.RefreshData += new Tortadex.Application.Data.RefreshSharedData(this.dataControler_RefreshData);
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "DataSet";
      this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
      // 
      // csGetItems
      // 
      this.csGetItems.Action = "project_list_items_to_link";
      this.csGetItems.Lines = new string[0];
      this.csGetItems.ModuleProvider = this.moduleIndex.ModuleEasyWeb;
            // 
      // SharedDataSelectItemOfType
      // 
      ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataControler)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();

    }

    #endregion

    private ModuleIndex moduleIndex;
    private System.Data.DataSet dataSet;
    private System.Data.DataTable tableData;
    private System.Data.DataColumn tableData_Id;
    private System.Data.DataColumn dataColumn1;
    private System.Data.DataColumn dataColumn2;
    private System.Data.DataColumn dataColumn3;
    private Centaur.Client.CentaurParamsService csGetItems;
    private System.Data.DataColumn dataColumn4;
    private Tortadex.Application.Data.SharedDataControler dataControler;
  }
}
