using System;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Xml;

namespace EasyWeb.Client.News.EwComponents.NewsList
{
    /// <summary>
    /// Panel of the news list page component: the news list item (news.list) the component shows,
    /// kept in the component data as the EwItem attribute of its NewsList element (the element
    /// EwNewsListEditor.CreateComponentData writes and CreateWysiwygPreview reads).
    /// </summary>
    public partial class EwNewsListEditorControl : UserControl, IEwComponentEditorControl
    {
        public EwNewsListEditorControl()
        {
            InitializeComponent();
        }

        public void LoadFromData(EwComponentData aData)
        {
            XElement xNewsList = aData.XData.XPathSelectElement("NewsList");

            Guid? lGuidItem = null;
            if (xNewsList != null)
            {
                // An empty or malformed attribute is the same as no link.
                try
                {
                    lGuidItem = new Guid(xNewsList.GetAttribute("EwItem"));
                }
                catch (Exception)
                {
                    lGuidItem = null;
                }
            }
            editSelectNewsList.SelectedValue = lGuidItem;
        }

        public void SaveToData(EwComponentData aData)
        {
            XElement xNewsList = aData.XData.XPathSelectElement("NewsList");
            if (xNewsList == null)
            {
                xNewsList = new XElement("NewsList");
                aData.XData.Add(xNewsList);
            }
            xNewsList.SetAttributeValue("EwItem", Convert.ToString(editSelectNewsList.SelectedValue));
        }

        public event DataChangedHandler OnDataChanged;
        protected void DoDataChanged()
        {
            if (OnDataChanged != null)
            {
                OnDataChanged(this);
            }
        }

        private void editSelectNewsList_SelectedValueChanged(object sender, EventArgs e)
        {
            DoDataChanged();
        }
    }
}
