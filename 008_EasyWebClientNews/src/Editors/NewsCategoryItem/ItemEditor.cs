using EasyWeb.Client.Standard.Editors;

namespace EasyWeb.Client.News.Editors.NewsCategoryItem
{
    using Zenrilin.UserInterface.ClientFramework;


    /// <summary>
    /// Editor for a news category node; all behaviour comes from ItemEditorBase.
    /// </summary>
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode)
            :base(aNode)
        {
        }
    }

}
