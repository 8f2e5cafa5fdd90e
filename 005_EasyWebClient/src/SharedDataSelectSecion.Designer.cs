namespace EasyWeb.Client
{
  partial class SharedDataSelectSecion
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
      this.qxQuery = new Centaur.Client.Qx.QxQuery(this.components);
      this.tableData = new System.Data.DataTable();
      this.tableData_Id = new System.Data.DataColumn();
      this.tableData_SectionIdentifier = new System.Data.DataColumn();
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
      this.qxQuery.QueryIdentifier = "EwSysSection_select";
      this.qxQuery.QxModuleProvider = this.moduleIndex.QxModule;
      // 
      // tableData
      // 
      this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.tableData_Id,
                                                                      this.tableData_SectionIdentifier,
                                                                      this.tableData_Description});
      this.tableData.TableName = "Data";
      // 
      // tableData_Id
      // 
      this.tableData_Id.ColumnName = "Id";
      this.tableData_Id.DataType = typeof(System.Guid);
      // 
      // tableData_SectionIdentifier
      // 
      this.tableData_SectionIdentifier.ColumnName = "SectionIdentifier";
      // 
      // tableData_Description
      // 
      this.tableData_Description.ColumnName = "Description";
      // 
      // dataControler
      // 
      this.dataControler.DataClass = "ew_system:EwSysSection";
      this.dataControler.RefreshData += new Tortadex.Application.Data.RefreshSharedData(this.dataControler_RefreshData);
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "DataSet";
      this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
                                                                 this.tableData});
            // 
      // SharedDataSelectSecion
      // 
      ((System.ComponentModel.ISupportInitialize)(this.tableData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataControler)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();

    }

    #endregion

    private ModuleIndex moduleIndex;
    private Centaur.Client.Qx.QxQuery qxQuery;
    private System.Data.DataSet dataSet;
    private System.Data.DataTable tableData;
    private System.Data.DataColumn tableData_Id;
    private System.Data.DataColumn tableData_SectionIdentifier;
    private System.Data.DataColumn tableData_Description;
    private Tortadex.Application.Data.SharedDataControler dataControler;
  }
}
