/*
 * Carries drag-and-drop data as a data type identifier plus ADO.NET DataRow instances; the
 * single-row subclass wraps one row in a one-element array, and DataRow reads element 0 of that
 * array.
 */
using System.Data;

namespace Tortadex.Application
{  
    public class DragDropDataRowInfo : DragDropDataRowsInfo
    {
        public DragDropDataRowInfo(string dataTypeIdentifier, DataRow dataRow)
            : base(dataTypeIdentifier, new DataRow[] { dataRow })
        {            
        }

        public DataRow DataRow { get { return this.DataRows[0]; } }
    }

    public class DragDropDataRowsInfo
    {
        public DragDropDataRowsInfo(string dataTypeIdentifier, DataRow[] dataRows)
        {
            this.DataTypeIdentifier = dataTypeIdentifier;
            this.DataRows = dataRows;
        }
        public string DataTypeIdentifier { get; protected set; }
        public DataRow[] DataRows { get; protected set; }
    }   
}
