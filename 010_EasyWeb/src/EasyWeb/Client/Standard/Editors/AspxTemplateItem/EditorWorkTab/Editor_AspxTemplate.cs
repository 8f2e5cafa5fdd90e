/*
 * Edits an ASPX template item: the template markup, a page generator script, a master page path
 * and a set of components, all stored as named data files or properties of the item. Loading fills
 * the text editors and master page box from the item data and attaches the components manager to
 * its container; saving writes the same values back in mirrored order. Changes in either text
 * editor, in the components manager, or in the master page box all mark the editor as modified.
 * The designer wires the master page box to EwComponentsManager_Changed.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Tortadex.SharedItems;
using Zenrilin;
using EasyWeb.Client.Components;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.Standard.Editors.AspxTemplateItem.EditorWorkTab
{
    public partial class Editor_AspxTemplate : EditorControlProjectItemBase
    {
        /// <summary>
        /// Created once with the editor and never replaced, so the container attached on load and
        /// the Changed subscription both use the same manager.
        /// </summary>
        private readonly EwComponentsManager _EwComponentsManager = new EwComponentsManager();

        public Editor_AspxTemplate()
        {
            InitializeComponent();
        }


        public EwComponentsManager EwComponentsManager
        {
            get { return _EwComponentsManager; }
        }

        /// <summary>
        /// The download and upload lists match, so every data file read on load is also written on
        /// save; the empty name is the file holding the template markup.
        /// </summary>
        protected override string[] InternalDataNamesDownload
        {
            get { return new[] {string.Empty, "properties", "script_page_generator", "components"}; }
        }

        protected override string[] InternalDataNamesUpload
        {
            get { return new[] {string.Empty, "properties", "script_page_generator", "components"}; }
        }


        /// <summary>
        /// Base load runs first so ItemData and ComplexData are filled. Components are read before
        /// the container is attached, so the container starts with the loaded set. A missing file
        /// leaves its editor at the empty content set by the designer.
        /// </summary>
        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();

            EwComponentsManager.DataLoadFromNamedFile(ItemDataManager.ComplexData.Files, "components");

            ewComponentsContainer.AttachComponentsManager(EwComponentsManager);

            edit_MasterPage.EditValue = ItemData.Properties[@"data/@master_page_file"];

            var dataFile = ItemData.Files[string.Empty];
            if (dataFile != null)
            {
                editorAspxTemplate.Content = dataFile.DataAsString;
            }

            dataFile = ItemData.Files["script_page_generator"];
            if (dataFile != null)
            {
                editorPageScript.Content = dataFile.DataAsString;
            }

            ItemDataManager.LoadFromComplexData(this, true);
        }

        /// <summary>
        /// Mirrors the load in reverse: complex data first, base save last. Convert.ToString turns
        /// a null master page value into an empty string.
        /// </summary>
        protected override void InternalDataSave()
        {
            ItemDataManager.SaveToComplexData(this, true);

            ItemData.Properties[@"data/@master_page_file"] = Convert.ToString(edit_MasterPage.EditValue);
            ItemData.Files.SetFile(new NamedDataFile(string.Empty, editorAspxTemplate.Content, "text/html"));
            ItemData.Files.SetFile(new NamedDataFile("script_page_generator", editorPageScript.Content, "text/html"));

            EwComponentsManager.DataSaveToNamedFile(ItemDataManager.ComplexData.Files, "components");

            base.InternalDataSave();
        }

        /// <summary>
        /// Skipped in design mode, so the designer never subscribes to editor and manager events.
        /// </summary>
        private void Editor_HtmlTemplate_Load(object sender, EventArgs e)
        {
            if (!TortadexApplication.DesignMode)
            {
                editorAspxTemplate.ContentChanged += editor_ContentChanged;
                editorPageScript.ContentChanged += editor_ContentChanged;

                EwComponentsManager.Changed += EwComponentsManager_Changed;
            }
        }

        private void EwComponentsManager_Changed(object sender, EventArgs e)
        {
            IsModifiedSet();
        }

        private void editor_ContentChanged(ITextContentEditor aSender)
        {
            IsModifiedSet();
        }
    }
}
