/*
 * Editor for one news.page tree node: it supplies the page browser view. It opens the version
 * editor by resolving the requested version and packing it, with the Editor_NewsPage type and the
 * starting language, into a VersionEditContext that the project runs.
 */
using Centaur;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using System;
using EasyWeb.Client.News.EwComponents.NewsList;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin;
using Zenrilin.Xml;

namespace EasyWeb.Client.News.Editors.NewsPageItem
{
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
        /// The editor class is passed as a Type rather than an instance, and the execute type here
        /// is always Default.
        /// </summary>
        public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
        {
			// подготовим информацию о версии
			VersionInfo lVersionInfo = Project.Instance.GetVersionInfo(aGuidVersion);

			// подготовим контекст, для версионного редактора
			VersionEditContext lVersionEditContext = new VersionEditContext(this, typeof(EditorControl.Editor_NewsPage), lVersionInfo, EditorExecuteType.Default, aLanguangeContextStart);

			// выполняем редактор
			Project.Instance.ExecuteEditor(lVersionEditContext);
        }//(Guid aGuidVersion, string aLanguangeContextStart)

    }//class ItemEditor

}//namespace EasyWeb.Client.News.Editors.NewsPageItem
