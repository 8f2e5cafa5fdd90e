namespace EasyWeb.Client
{
  partial class SharedDataSelectMime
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
      this.tableData_Extension = new System.Data.DataColumn();
      this.tableData_Mime = new System.Data.DataColumn();
      this.tableData_ContentDirectDownload = new System.Data.DataColumn();
      this.tableData_Name = new System.Data.DataColumn();
      this.tableData_MediaType = new System.Data.DataColumn();
      this.dataControler = new Tortadex.Application.Data.SharedDataControler(this.components);
      this.dataSet = new System.Data.DataSet();
      ((System.ComponentModel.ISupportInitialize)(this.tableData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataControler)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
      // 
      // qxQuery
      // 
      this.qxQuery.OutDataTable = this.tableData;
      this.qxQuery.QueryIdentifier = "EwSysImportMime_select";
      this.qxQuery.QxModuleProvider = this.moduleIndex.QxModule;
      // 
      // tableData
      // 
      this.tableData.Columns.AddRange(new System.Data.DataColumn[] {
                                                                      this.tableData_Id,
                                                                      this.tableData_Extension,
                                                                      this.tableData_Mime,
                                                                      this.tableData_ContentDirectDownload,
                                                                      this.tableData_Name,
                                                                      this.tableData_MediaType});
      this.tableData.TableName = "Data";
      // 
      // tableData_Id
      // 
      this.tableData_Id.ColumnName = "Id";
      this.tableData_Id.DataType = typeof(System.Guid);
      // 
      // tableData_Extension
      // 
      this.tableData_Extension.ColumnName = "Extension";
      // 
      // tableData_Mime
      // 
      this.tableData_Mime.ColumnName = "Mime";
      // 
      // tableData_ContentDirectDownload
      // 
      this.tableData_ContentDirectDownload.ColumnName = "ContentDirectDownload";
      this.tableData_ContentDirectDownload.DataType = typeof(bool);
      // 
      // tableData_Name
      // 
      this.tableData_Name.ColumnName = "Name";
      // 
      // tableData_MediaType
      // 
      this.tableData_MediaType.ColumnName = "MediaType";
      // 
      // dataControler
      // 
      this.dataControler.DataClass = "ew_system:EwSysImportMime";
      this.dataControler.RefreshData += new Tortadex.Application.Data.RefreshSharedData(this.dataControler_RefreshData);
      // 
      // dataSet
      // 
      this.dataSet.DataSetName = "DataSet";
      this.dataSet.Locale = new System.Globalization.CultureInfo("cs-CZ");
      this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.tableData});
      // 
      // SharedDataSelectMime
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
    private System.Data.DataColumn tableData_Extension;
    private System.Data.DataColumn tableData_Mime;
    private System.Data.DataColumn tableData_ContentDirectDownload;
    private System.Data.DataColumn tableData_Name;
    private System.Data.DataColumn tableData_MediaType;
    private Tortadex.Application.Data.SharedDataControler dataControler;
  }
}
