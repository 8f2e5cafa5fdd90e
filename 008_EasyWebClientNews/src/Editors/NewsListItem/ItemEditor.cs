/*
 * Editor for one news.list tree node: it supplies the browser view for the item. It opens the
 * version editor by resolving the version and wrapping it, with the Editor_NewsList type and the
 * starting language, in a VersionEditContext that the project runs.
 */
using System;
using Centaur;
using Centaur.Components.XmlPropertyGrid;
using EasyWeb.Client.Standard;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.EwComponents;
using EasyWeb.Client.News.EwComponents.NewsList;
using Tortadex.Application;
using Tortadex.Application.Spi;
using EasyWeb.Searches.Wizards;

namespace EasyWeb.Client.News.Editors.NewsListItem
{
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode)
            : base(aNode)
        {
        }//(IProjectTreeNode aNode)

        public override ItemBrowserViewControl CreateItemBrowserControl()
        {
            return new ItemBrowserView_NewsList();
        }//()

        /// <summary>
        /// aGuidVersion selects which version is opened. The editor class is passed as a Type
        /// rather than an instance, and EditorExecuteType.Default is used on every call.
        /// </summary>
        public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
        {
			// подготовим информацию о версии
			VersionInfo lVersionInfo = Project.Instance.GetVersionInfo(aGuidVersion);

			// подготовим контекст, для версионного редактора
			VersionEditContext lVersionEditContext = new VersionEditContext(this, typeof(EditorWorkTab.Editor_NewsList), lVersionInfo, EditorExecuteType.Default, aLanguangeContextStart);

			// выполняем редактор
			Project.Instance.ExecuteEditor(lVersionEditContext);
        }//(Guid aGuidVersion, string aLanguangeContextStart)
    }//class ItemEditor

}//namespace EasyWeb.Client.News.Editors.NewsListItem
