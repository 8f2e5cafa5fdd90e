/*
 * A concrete server-mode manager whose query data source is a property set in the designer or in
 * code. The base class reads that data source through GetQueryDataSourceInternal. Row keys come
 * from the data source by position instead of from the row object.
 */
using Centaur.Client.Qx;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel;

namespace Tortadex.CentaurClient
{
    /// <summary>
    /// A derived class of <see cref="TableViewManagerBase"/> class that handle table view manager in server mode using a <see cref="IQxQueryDataSourceComponent"/> component.
    /// </summary>
    [ToolboxItem(true), DesignerCategory("code")]
    public class TableViewManagerQxServerMode : TableViewManagerQxServerModeBase
    {
        public TableViewManagerQxServerMode(IContainer container)
            : base(container)
        {
            CodeInit();
        }

        public TableViewManagerQxServerMode()
        {
            CodeInit();
        }

        private void CodeInit()
        {
        }

        [Category("Centaur")]
        [DefaultValue(null)]
        public IQxQueryDataSourceComponent QxQueryDataSource
        { get; set; }

        protected override IQxQueryDataSourceComponent GetQueryDataSourceInternal()
        {
            return QxQueryDataSource;
        }

        protected internal override object GetRowKeyOfRowHandle(int rowHandle)
        {
            // A row handle follows the view's order, so it is mapped to the data source index
            // before the key lookup.
            int rowIndex = GridView.ViewRowHandleToDataSourceIndex(rowHandle);
            return QxQueryDataSource.GetRowKey(rowIndex);
        }
    }
}
