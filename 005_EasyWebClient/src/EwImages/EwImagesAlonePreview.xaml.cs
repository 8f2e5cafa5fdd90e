/*
 * Shows a preview image for one image record. SetEwImage stores the record and builds the preview
 * URI from its Id and size type, loading at once if asked. LoadImage passes that URI to
 * ImageLoadHelper and then marks the image loaded, which hides the loading indicator. When
 * callInvoke is true, the flag is set through the image's dispatcher.
 */
using EasyWeb.Shared.EwImages;
using EasyWeb.Interfaces;
using System;
using System.Windows;
using System.Windows.Controls;

namespace EasyWeb.Client.EwImages
{
    /// <summary>
    /// Interaction logic for EwImagesAlonePreview.xaml
    /// </summary>
    public partial class EwImagesAlonePreview : UserControl
    {
        private Uri _UriPreview;
        private EwSysImageData _EwSysImageData;
        private bool _IsImageLoaded;

        public EwImagesAlonePreview()
        {
            InitializeComponent();
        }


        public void SetEwImage(EwSysImageData aEwSysImageData, bool loadImmediately, EwImageSizeType imageSizeType)
        {
            _EwSysImageData = aEwSysImageData;
            _UriPreview = new Uri(HtmlBrowseHelper.GetImagePreviewUrl(aEwSysImageData.Id, imageSizeType));

            if (loadImmediately)
            {
                LoadImage(false);
            }
        }


        public Uri UriPreview
        {
            get { return _UriPreview; }
        }

        public Guid GuidImage
        {
            get
            {
                // Needs SetEwImage to have run first, since the record field stays null until
                // then.
                return _EwSysImageData.Id;
            }
        }

        public bool IsImageLoaded
        {
            get { return _IsImageLoaded; }
            set
            {
                _IsImageLoaded = value;
                // Hidden rather than Collapsed, so the indicator keeps its layout space after
                // loading.
                ImageLoading.Visibility = _IsImageLoaded ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public void LoadImage(bool callInvoke)
        {
            ImageLoadHelper.LoadImage(ImageIcon, UriPreview, callInvoke);

            if (callInvoke)
            {
                Action aAction = () =>
                {
                    IsImageLoaded = true;
                };
                // Invoke blocks until the flag and indicator change have run on the dispatcher
                // thread.
                ImageIcon.Dispatcher.Invoke(aAction);
            }
            else
            {
                IsImageLoaded = true;
            }
        }
    }
}
