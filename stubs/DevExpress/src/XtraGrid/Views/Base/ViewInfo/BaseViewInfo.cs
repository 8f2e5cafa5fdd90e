// Stand-in for the DevExpress WinForms suite: BaseViewInfo, where the parts of a view lie on its grid control.
namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>Reads the layout of the grid control the view shows in.</summary>
    public class BaseViewInfo
    {
        public BaseViewInfo(BaseView view)
        {
            View = view;
        }

        public BaseView View { get; private set; }
    }
}
