using System;
using System.Windows.Forms;
using EasyWeb.Client.EwImages;
using EasyWeb.Interfaces;
using Tortadex.Application;

namespace EasyWeb.Client.Standard.Editors.GalleryItem.EditorControl
{
    /// <summary>
    /// Version editor of the image gallery item: the images of the gallery belong to the item
    /// object (the gallery component previews them by the item's identifier), and the images
    /// editor uploads, orders and deletes them itself, so the version holds no data of its own.
    /// </summary>
    public class Editor_Gallery : EditorControlProjectItemBase
    {
        private Label labelNotAvailable;

        public Editor_Gallery()
        {
            InitializeComponent();
        }

        protected override string[] InternalDataNamesDownload
        {
            get { return new string[0]; }
        }

        protected override string[] InternalDataNamesUpload
        {
            get { return new string[0]; }
        }

        protected override void InternalDataLoad()
        {
            base.InternalDataLoad();
            if (labelNotAvailable.Visible)
            {
                try
                {
                    ShowImagesEditor();
                }
                catch (Exception ex)
                {
                    // The images editor is a WPF list: where PresentationFramework can't load (Mono)
                    // the editor says so instead.
                    Logger.Write(LogLevel.Warn, "Editor_Gallery: the images editor (WPF) can't be shown.", ex);
                }
            }
        }

        /// <summary>
        /// Kept in its own method: the JIT loads the WPF types of the images editor only here.
        /// </summary>
        private void ShowImagesEditor()
        {
            var imagesEditor = new EwImagesEditor();
            imagesEditor.Dock = DockStyle.Fill;
            imagesEditor.Name = "imagesEditor";
            imagesEditor.SetViewParentObject(EwObjectIdentifier.CreateEwItemObjectIdentifier(VersionEditContext.GuidItem));
            labelNotAvailable.Visible = false;
            Controls.Add(imagesEditor);
        }

        private void InitializeComponent()
        {
            this.labelNotAvailable = new Label();
            this.SuspendLayout();
            // 
            // labelNotAvailable
            // 
            this.labelNotAvailable.Dock = DockStyle.Fill;
            this.labelNotAvailable.Name = "labelNotAvailable";
            this.labelNotAvailable.Text = "The images editor is not available on this system.";
            this.labelNotAvailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Editor_Gallery
            // 
            this.Controls.Add(this.labelNotAvailable);
            this.Name = "Editor_Gallery";
            this.Size = new System.Drawing.Size(640, 480);
            this.ResumeLayout(false);
        }
    }
}
