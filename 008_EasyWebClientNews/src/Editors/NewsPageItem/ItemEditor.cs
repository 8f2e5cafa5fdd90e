using Centaur;
using EasyWeb.Client.Standard;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.Application.Spi;
using System;
using EasyWeb.Client.News.EwComponents.NewsList;
using EasyWeb.Explorers.ItemLinksSearch;
using EasyWeb.Interfaces.EwComponents;
using EasyWeb.Searches.SpecializedWizards.Lite;
using EasyWeb.Searches.Wizards;
using Tortadex.Application.Sdi;
using Icarus.Tasks;
using Zenrilin;
using Zenrilin.Xml;
using Zenrilin.Xml.Tree;

namespace EasyWeb.Client.News.Editors.NewsPageItem
{
    /// <summary>
    /// Editor for a news.page item; it opens versions in the news page work tab with the default
    /// execute mode.
    /// </summary>
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode)
            : base(aNode)
        {
        }//(IProjectTreeNode aNode)

        public override ItemBrowserViewControl CreateItemBrowserControl()
        {
            return new ItemBrowserView_NewsPage();
        }//()

        /// <summary>
        /// The version Guid is resolved to VersionInfo before the context is built, because the
        /// context needs the info, not the Guid.
        /// </summary>
        public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
        {
			// подготовим информацию о версии
			VersionInfo lVersionInfo = EwProject.Instance.GetVersionInfo(aGuidVersion);

			// подготовим контекст, для версионного редактора
			VersionEditContext lVersionEditContext = new VersionEditContext(this, typeof(EditorWorkTab.Editor_NewsPage), lVersionInfo, EditorExecuteType.Default, aLanguangeContextStart);

			// выполняем редактор
			EwProject.Instance.ExecuteEditor(lVersionEditContext);
        }//(Guid aGuidVersion, string aLanguangeContextStart)

    }//class ItemEditor

}//namespace EasyWeb.Client.News.Editors.NewsPageItem
