namespace EasyWeb.Client
{
    /// <summary>
    /// Drag-and-drop payload for one project item; a DataObject carries it under its own type as the
    /// format (SetData(typeof(DataObjectProjectTreeNode), ...)).
    /// </summary>
    public class DataObjectProjectTreeNode
    {
        private readonly IProjectTreeNode _ProjectTreeNode;

        public DataObjectProjectTreeNode(IProjectTreeNode aProjectTreeNode)
        {
            _ProjectTreeNode = aProjectTreeNode;
        }

        public IProjectTreeNode ProjectTreeNode
        {
            get { return _ProjectTreeNode; }
        }
    }

    /// <summary>
    /// Drag-and-drop payload for the project items selected in a project tree (one or more), carried
    /// under its own type as the format.
    /// </summary>
    public class DataObjectProjectTreeNodes
    {
        private readonly IProjectTreeNode[] _ProjectTreeNodes;

        public DataObjectProjectTreeNodes(IProjectTreeNode[] aProjectTreeNodes)
        {
            _ProjectTreeNodes = aProjectTreeNodes;
        }

        public IProjectTreeNode[] ProjectTreeNodes
        {
            get { return _ProjectTreeNodes; }
        }
    }
}
