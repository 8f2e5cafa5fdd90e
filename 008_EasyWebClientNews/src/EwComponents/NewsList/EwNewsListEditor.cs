/*
 * Edits the EwNewsList page component, whose data is a NewsList element with the linked item's
 * Guid in its EwItem attribute. CreateComponentData writes that element and a default inplace
 * size; CreateWysiwygPreview reads the Guid back, showing empty content when it parses and an
 * error text otherwise.
 */
using EasyWeb.Client.EwComponents;
using EasyWeb.Client.News.Properties;
using EasyWeb.Interfaces.EwComponents;
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Xml.XPath;
using Zenrilin.Xml;

namespace EasyWeb.Client.News.EwComponents.NewsList
{
    public class EwNewsListEditor : EwComponentEditorBase
    {
        public EwNewsListEditor()
        {
            CanEditByEditorControl = true;
            // Reading NewsList.Instance builds that singleton if needed, so the component shares
            // the news.list item icon.
            Icon = Editors.NewsList.Instance.Icon;
            // CanEditLinks | CanEditText: flags 005's EwComponentEditorFlags lacks (nothing there reads them)
            Flags = EwComponentEditorFlags.None;
        }//()

        public override EwComponentPreviewData CreateWysiwygPreview(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)
        {
			XElement xElem = aComponentData.XData.XPathSelectElement("NewsList");
			
			Guid? lGuidItem = null;

			// An unparsable EwItem value lands in the catch. For example, data from
			// CreateComponentData(null) has an empty attribute, new Guid("") throws, and the
			// preview shows the undefined-link error.
			try
			{
				if (xElem != null)
				{
					lGuidItem = new Guid(xElem.GetAttribute("EwItem"));
				}
			}
				// иначе - нет линка в компонте
			catch (Exception)
			{
				lGuidItem = null;
			}

            // отрисовка
			var componentPreviewData = new EwComponentPreviewData();
            if (lGuidItem != null)
            {
                componentPreviewData.Content = "";
            }
            else
            {
                componentPreviewData.ErrorText = Resources.EwNewsListEditor_CreateWysiwygPreview_UndefinedLinkToNewsList;
            }
            return componentPreviewData;
        }//(EwComponentData aComponentData, EditLinksTranslator aEditLinksTranslator)



        protected override void CreateComponentEditorControls(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)
        {
            // The base controls are added first, so the news list control is appended after them.
            base.CreateComponentEditorControls(aComponentData, aEditorControls);

            aEditorControls.Add(new EwNewsListEditorControl());
        }//(EwComponentData aComponentData, List<IEwComponentEditorControl> aEditorControls)

        public override EwComponentData CreateNewDefaultInstance(bool aInplace)
        {
            return CreateComponentData(null);
        }//(bool aInplace)

        public static EwComponentData CreateComponentData(Guid? aGuidItem)
        {
            var lComponentData = new EwComponentData { ComponentType = "EwNewsList" };

			// Convert.ToString gives an empty string for a null Guid and the default hyphenated
			// form for a value, which the preview parses back.
			lComponentData.XData.Add(new XElement("NewsList", new XAttribute("EwItem", Convert.ToString(aGuidItem))));

            lComponentData.InplaceWidth = "200px";
            lComponentData.InplaceHeight = "100px";

			return lComponentData;
        }//(Guid? aGuidItem)

    }//class EwNewsListEditor

}//namespace EasyWeb.Client.News.EwComponents.NewsList
