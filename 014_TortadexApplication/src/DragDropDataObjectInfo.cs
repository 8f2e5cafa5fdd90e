/*
 * Carries drag-and-drop data as a data type identifier plus row objects; the single-object
 * subclass stores its object as a one-element array, so RowObject is element 0 of RowObjects
 * unless a derived class replaces the array.
 */
namespace Tortadex.Application
{
    public class DragDropDataObjectInfo : DragDropDataObjectsInfo
    {
        public DragDropDataObjectInfo(string dataTypeIdentifier, object rowObject)
            : base(dataTypeIdentifier, new object[] { rowObject })
        {
        }
        public object RowObject { get { return this.RowObjects[0]; } }
    }
    public class DragDropDataObjectsInfo
    {
        public DragDropDataObjectsInfo(string dataTypeIdentifier, object[] rowObjects)
        {
            this.DataTypeIdentifier = dataTypeIdentifier;
            this.RowObjects = rowObjects;
        }
        public string DataTypeIdentifier { get; protected set; }
        public object[] RowObjects { get; protected set; }
    }       
}
