// Stand-in for the DevExpress WinForms suite: GridView, the table view of a grid control, and its exports.
using System.ComponentModel;
using DevExpress.Export;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView()
        {
        }

        public GridView(GridControl ownerGrid)
            : this()
        {
            GridControl = ownerGrid;
        }

        /// <summary>Writes the shown rows and columns as tab-separated text.</summary>
        public void ExportToText(string filePath)
        {
            TableExporter.ExportToText(CreateExportTable(), filePath);
        }

        public void ExportToHtml(string filePath)
        {
            TableExporter.ExportToHtml(CreateExportTable(), filePath);
        }

        public void ExportToXls(string filePath)
        {
            TableExporter.ExportToXls(CreateExportTable(), filePath);
        }

        public void ExportToXlsx(string filePath)
        {
            TableExporter.ExportToXlsx(CreateExportTable(), filePath);
        }

        public void ExportToRtf(string filePath)
        {
            TableExporter.ExportToRtf(CreateExportTable(), filePath);
        }

        public void ExportToPdf(string filePath)
        {
            TableExporter.ExportToPdf(CreateExportTable(), filePath);
        }
    }
}
