/*
 * Drop-down form for the custom grid lookup editor. It reads close-button, OK-button and row-count
 * settings from the owner's repository item, then sizes its height to show that many grid rows.
 */
namespace EasyWeb.Client.Components
{
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Popup;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System.Drawing;
	using DevExpress.XtraGrid.Views.Base;

	/// <summary xml:lang="uk">
	/// Вікно випадаючого спику з сіткою
	/// </summary>
    public class PopupGridLookUpEditFormCustom : PopupGridLookUpEditForm
    {
        #region Constructor & destructor

        public PopupGridLookUpEditFormCustom(GridLookUpEditCustom owner)
            : base(owner)
        {
            fCloseButtonStyle = owner.Properties.ShowDropDownWindowCloseButton ? BlobCloseButtonStyle.Glyph : BlobCloseButtonStyle.None;
            fShowOkButton = owner.Properties.ShowDropDownWindowOkButton;
            // Zero or negative row counts fall back to 12.
            _popupRowsCount = owner.Properties.PopupRowsCount > 0 ? owner.Properties.PopupRowsCount : CDefaultPopupRowsCount;
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Measures the view in a 500x500 area and divides by the row count to get an average row
        /// height (integer division). It then multiplies by the wanted rows and adds 3. Example:
        /// height 250 over 10 rows gives 25 per row, so 12 rows give 303. An empty grid gives 30,
        /// and a view without a GridViewInfo keeps the default height.
        /// </summary>
        private int CalcBestHeight(int defaultHeight)
        {
            BaseView grid = Grid.MainView;

	        var viewInfo = grid.GetViewInfo() as GridViewInfo;
			if (viewInfo == null)
			{
				return defaultHeight;
			}
            var realHeight = viewInfo.CalcRealViewHeight(new Rectangle(0, 0, 500, 500));
            var rowCount = grid.RowCount;

            if (rowCount > 0)
            {
                int rowHeight = realHeight/rowCount;
                realHeight = rowHeight*_popupRowsCount + CPopupHeightCorrectionConstant;
            }
            else
            {
                realHeight = 30;
            }

            return realHeight;
        }
        #endregion

        #region Protected Members

        protected override Size DefaultBlobFormSize
        {
            get
            {
                // Keeps the base width and replaces only the height.
                var result = base.DefaultBlobFormSize;
                result.Height = CalcBestHeight(result.Height);
                return result;
            }
        }
        #endregion

        private const int CDefaultPopupRowsCount = 12;
        private const int CPopupHeightCorrectionConstant = 3; // 2 - border + 1 - off-by-one

        private readonly int _popupRowsCount;
    }

}
