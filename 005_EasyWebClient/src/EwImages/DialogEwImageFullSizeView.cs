using System.Collections.Generic;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using Tortadex.Application;
using DevExpress.XtraBars;

namespace EasyWeb.Client.EwImages
{
    public partial class DialogEwImageFullSizeView : PluginForm
    {
        List<EwImagesItem> _ImagesArray;
        int _ActiveImageIndex;

        private ModuleIndex moduleIndex;

        public DialogEwImageFullSizeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Отобразить окно просмотра Image в виде диалога (FullView).
        /// </summary>
        public static void Execute(EwImagesItem aEwImagesItem)
        {
            using (DialogEwImageFullSizeView ScenePreview = new DialogEwImageFullSizeView())
            {
                ScenePreview.ExecuteDialog(aEwImagesItem);
            }
        }

        /// <summary>
        /// Отобразить окно просмотра Image в виде диалога (FullView).
        /// </summary>
        public static void Execute(EwImagesItem aEwImagesItem, List<EwImagesItem> aEwImagesArray)
        {
            using (DialogEwImageFullSizeView ScenePreview = new DialogEwImageFullSizeView())
            {
                ScenePreview.ExecuteDialog(aEwImagesItem, aEwImagesArray);
            }
        }

        /// <summary>
        /// Отобразить окно просмотра Image в виде диалога (FullView).
        /// </summary>
        internal void ExecuteDialog(EwImagesItem aEwImagesItem)
        {
            // данные контекста, которые попадут в окно
            _ImagesArray = new List<EwImagesItem>();
            _ImagesArray.Add(aEwImagesItem);
            _ActiveImageIndex = 0;

            SetImageUrlFromPosition();
            ShowDialog();
        }

        /// <summary>
        /// Отобразить окно просмотра Image в виде диалога (FullView).
        /// </summary>
        internal void ExecuteDialog(EwImagesItem aEwImagesItem, List<EwImagesItem> aEwImagesArray)
        {
            // данные контекста, которые попадут в окно
            _ImagesArray = aEwImagesArray;
            // An item not found in the list gives -1 and falls back to the first image.
            _ActiveImageIndex = aEwImagesArray.IndexOf(aEwImagesItem);
            if (_ActiveImageIndex < 0)
            {
                _ActiveImageIndex = 0;
            }

            SetImageUrlFromPosition();
            ShowDialog();
        }

        /// <summary>
        /// Обновить URL окна просмотра Image и доступность элементов интерфейса
        /// </summary>
        private void SetImageUrlFromPosition()
        {
            // An empty list throws here, since index 0 does not exist.
            var ewSysImageData = _ImagesArray[_ActiveImageIndex];
            // Cleared first so the box shows a change even if the new URL equals the previous one.
            barEditItem1.EditValue = "";

            string ImageUrl = HtmlBrowseHelper.GetImagePreviewUrl(ewSysImageData.EwSysImageData.Id, EwImageSizeType.Original);
            barEditItem1.EditValue = ImageUrl;
            htmlViewControl.Navigate(ImageUrl);

            RefreshActions();
        }

        /// <summary>
        /// Обновить доступность элементов интерфейса
        /// </summary>
        private void RefreshActions()
        {
            // With one image both buttons end up disabled.
            btn_Next.Enabled = _ActiveImageIndex < _ImagesArray.Count - 1;
            btn_Prev.Enabled = _ActiveImageIndex > 0;
        }

        private void btn_Prev_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The index is checked again because a click can arrive while a button's enabled state
            // is stale.
            if (_ActiveImageIndex > 0)
            {
                _ActiveImageIndex--;
                SetImageUrlFromPosition();
            }
        }

        private void btn_Next_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_ActiveImageIndex < _ImagesArray.Count - 1)
            {
                _ActiveImageIndex++;
                SetImageUrlFromPosition();
            }
        }
    }
}
