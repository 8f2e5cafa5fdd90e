using System;
using Tortadex.Application;
using Tortadex.Application.DetailEditors;
using Zenrilin;

namespace EasyWeb.Client.News.Editors.NewsCategoryItem
{


    /// <summary>
    /// Editor for a news category node; all behaviour comes from ItemEditorBase.
    /// </summary>
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode)
            :base(aNode)
        {
        }

        /// <summary>
        /// A category node is the project face of an "ew_news:EwNwsCategory" record with the same
        /// Guid, so editing it opens that record's detail editor (name, description, page style).
        /// </summary>
        public override void ExecuteItemEditor(Guid aGuidVersion, string aLangContext)
        {
            NamedParams wParams = new NamedParams();
            wParams["Id"] = GuidItem;
            TortadexApplication.DetailEditors["ew_news:EwNwsCategory"].Execute(DetailEditorAction.Edit, wParams);
        }
    }

}
