/*
 * Edits a project item's HTML text in the embedded HTML editor. On load, the item's file stored
 * under the empty-string key is shown in the editor, and on save the editor's content is written
 * back under that key as text/html. Edits in the editor flag the item as modified once the Load
 * handler has subscribed. While the editor is active, a project browser panel fills the side
 * container, and it is cleared when the editor becomes inactive.
 */
using System;
using System.Windows.Forms;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Client.Interfaces;
using EasyWeb.Client.Panels;
using EasyWeb.Interfaces;
using Tortadex.SharedItems;

namespace EasyWeb.Client.Standard.Editors.HtmlTextItem.EditorWorkTab
{
    public partial class Editor_HtmlText : EditorControlProjectItemBase
    {
        private void Editor_HtmlText_Load(object sender, EventArgs e)
        {
            htmlEditor.ContentChanged += HtmlEditor_ContentChanged;
        }

        private void HtmlEditor_ContentChanged(ITextContentEditor aSender)
        {
            IsModifiedSet();
        }

        public Editor_HtmlText()
        {
            InitializeComponent();
        }

        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();
            // A missing file gives null here, which leaves the editor empty instead of failing.
            NamedDataFile nfile = ItemData.Files[string.Empty];
            if (nfile != null)
            {
                htmlEditor.Content = nfile.DataAsString;
            }
            else
            {
                htmlEditor.Content = string.Empty;
            }
        }

        protected override void InternalDataSave()
        {
            // This writes to the same key that InternalDataLoad reads, and the file is stored
            // before the base save runs.
            ItemData.Files.SetFile(string.Empty, htmlEditor.GetContentForSave(), "text/html");
            base.InternalDataSave();
        }

        protected override void StateActive()
        {
            Project.Instance.ConstructEditorToolPanels(panelsContainer, new string[]{"projectBrowser"});
        }

        protected override void StateInactive()
        {
            panelsContainer.ClearPanels();
        }
    }
}
