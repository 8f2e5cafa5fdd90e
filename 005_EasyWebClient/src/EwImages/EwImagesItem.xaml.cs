/*
 * A WPF tile for one EwSysImageData: it keeps the data, derives a preview URL from the image Id,
 * shows the file name and a position tooltip, and tracks a three-state load flag that drives the
 * ImageLoading overlay. Loading can run at once on the calling thread, or later from a background
 * thread with callInvoke true so that UI updates go through the Dispatcher. EwImagesList creates
 * these tiles, refreshes them with SetNewState and resets them with SetImageNotLoaded.
 */
namespace EasyWeb.Client.EwImages
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Markup;

    using Tortadex.Application;

    using EasyWeb.Interfaces;
    using EasyWeb.Shared.EwImages;

    /// <summary>
    /// Interaction logic for EwImagesItem.xaml
    /// </summary>
    public partial class EwImagesItem: UserControl, IComponentConnector
    {
        private Uri _UriPreview;
        private EwSysImageData _EwSysImageData;
        /// <summary>
        /// null means not loaded yet, false means the load failed, true means loaded; EwImagesList
        /// decides what to queue by this value.
        /// </summary>
        private Nullable<Boolean> _IsImageLoaded;

        // Keeps reference to the image.
        internal EwSysImageData EwSysImageData => _EwSysImageData;

        public EwImagesItem()
        {
            this.InitializeComponent();
        }
        
        public EwImagesItem(EwSysImageData aEwImage)
            : this()
        {
            SetEwImage(aEwImage, true);
        }

        public EwImagesItem(EwSysImageData aEwImage, Boolean loadImmediately)
            : this()
        {
            SetEwImage(aEwImage, loadImmediately);
        }

        public void SetNewState(EwSysImageData aEwImage, Boolean loadImmediately)
        {
            SetEwImage(aEwImage, loadImmediately);
        }

        private void SetEwImage(EwSysImageData aEwImage, Boolean loadImmediately)
        {
            _EwSysImageData = aEwImage;
            // The URL is built even when loading is deferred, so a later LoadImage call can use
            // it.
            _UriPreview = new Uri(HtmlBrowseHelper.GetImagePreviewUrl(aEwImage.Id, EwImageSizeType.Preview));

            if (loadImmediately)
            {
                LoadImage(false);
            }

            // Position is set before the tooltip is formatted, because the tooltip reads it.
            Position = aEwImage.Position;
            FileNameText.Text = FileName;
            imageToolTip.Text = string.Format(Properties.Resources.EwImagesItem_ToolTip_ImageIndex_FormatString, Position);
        }

        public Uri UriPreview => _UriPreview;

        public Int32 Position
        {
            get;
            set;
        }

        public String FileName => _EwSysImageData.FileName;

        public Guid GuidImage => _EwSysImageData.Id;

        /// <summary>
        /// The setter also updates the overlay: null shows the loading text, false shows the error
        /// text, true hides it. It touches UI elements, so background callers reach it through
        /// SetImageLoaded or LoadImage with callInvoke true.
        /// </summary>
        public Nullable<Boolean> IsImageLoaded
        {
            get{ return _IsImageLoaded;}
            set
            {
                _IsImageLoaded = value;
                if (_IsImageLoaded == null)
                { 
                    ImageLoading.Visibility = Visibility.Visible;
                    ImageLoading.Text = Properties.Resources.EwImagesItem_IsImageLoaded_Loading;
                }
                else if(_IsImageLoaded == false)
                { 
                    ImageLoading.Visibility = Visibility.Visible;
                    ImageLoading.Text = Properties.Resources.EwImagesItem_IsImageLoaded_LoadError;
                }
                else
                { 
                    ImageLoading.Visibility = Visibility.Hidden;
                }
            }
        }

        internal void SetImageLoaded(Boolean callInvoke, Nullable<Boolean> loaded)
        {
            if(callInvoke)
            {
                Action lAction = new Action(delegate
                {
                    IsImageLoaded = loaded;
                });

                // Dispatcher.Invoke blocks the worker thread until the UI thread has applied the
                // flag.
                ImageIcon.Dispatcher.Invoke(global::System.Windows.Threading.DispatcherPriority.Normal, lAction);
            }
            else
            {
                IsImageLoaded = true;
            }
        }

        internal void LoadImage(Boolean callInvoke)
        {
            ImageLoadHelper.LoadImage(ImageIcon, UriPreview, callInvoke);
            // With callInvoke true the caller is a worker thread, so the flag is set through the
            // control's Dispatcher.
            if (callInvoke)
            {
                Action lAction = new Action(delegate
                {
                    IsImageLoaded = true;
                });
                ImageIcon.Dispatcher.Invoke(global::System.Windows.Threading.DispatcherPriority.Normal, lAction);
            }
            else
            {
                IsImageLoaded = true;
            }
        }

        public void UpdateTexts()
        {
            FileNameText.Text = FileName;
        }

        public void SetImageNotLoaded()
        {
            // Back at null, the tile is queued again by the next background pass in EwImagesList.
            IsImageLoaded = null;
            ImageIcon.Source = null;
        }
    }
}
