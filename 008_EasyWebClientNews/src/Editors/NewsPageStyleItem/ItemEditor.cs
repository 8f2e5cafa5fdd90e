/*
 * Editor for one news.pagestyle tree node: it supplies the style browser view and opens
 * Editor_NewsPageStyle for a chosen version. It resolves that version, packs it with the starting
 * language into a VersionEditContext and passes the context to the project to run.
 */
using System;
using Centaur;
using EasyWeb.Client.News.Editors.NewsPageStyleItem.EditorWorkTab;
using EasyWeb.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.News.Editors.NewsPageStyleItem
{
    public class ItemEditor : ItemEditorBase
    {
        public ItemEditor(IProjectTreeNode aNode)
            : base(aNode)
        {
        }//(IProjectTreeNode aNode)

        public override ItemBrowserViewControl CreateItemBrowserControl()
        {
            return new ItemBrowserView_NewsPageStyle();
        }//()

        /// <summary>
        /// The editor is passed as a Type rather than an instance, together with
        /// EditorExecuteType.Default.
        /// </summary>
        public override void ExecuteItemEditor(Guid aGuidVersion, string aLanguangeContextStart)
        {
			// подготовим информацию о версии
			VersionInfo lVersionInfo = Project.Instance.GetVersionInfo(aGuidVersion);

			// подготовим контекст, для версионного редактора
			VersionEditContext lVersionEditContext = new VersionEditContext(this, typeof(Editor_NewsPageStyle), lVersionInfo, EditorExecuteType.Default, aLanguangeContextStart);

			// выполняем редактор
			Project.Instance.ExecuteEditor(lVersionEditContext);
        }//(Guid aGuidVersion, string aLanguangeContextStart)
    }//class ItemEditor

}//namespace EasyWeb.Client.News.Editors.NewsPageStyleItem
