/*
 * Carries drag-and-drop data as a data type identifier plus row keys; the single-key subclass
 * wraps its one key in a one-element array, and RowKey reads element 0, so it throws if RowKeys is
 * empty.
 */
namespace Tortadex.Application
{
    public class DragDropDataKeyInfo : DragDropDataKeysInfo
    {
        public DragDropDataKeyInfo(string dataTypeIdentifier, object rowKey)
            : base(dataTypeIdentifier, new object[] { rowKey })
        {
        }
        public  object RowKey { get { return this.RowKeys[0]; } }
    }
    public class DragDropDataKeysInfo
    {
        public DragDropDataKeysInfo(string dataTypeIdentifier, object[] rowKeys)
        {
            this.DataTypeIdentifier = dataTypeIdentifier;
            this.RowKeys = rowKeys;
        }
        public string DataTypeIdentifier { get; protected set; }
        public object[] RowKeys { get; protected set; }
    }    
}
