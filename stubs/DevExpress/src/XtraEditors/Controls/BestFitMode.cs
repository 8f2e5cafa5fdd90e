// Stand-in for the DevExpress WinForms suite: BestFitMode, whether a lookup sizes its columns (and drop-down) to their contents.
namespace DevExpress.XtraEditors.Controls
{
    public enum BestFitMode
    {
        None,
        BestFit,
        BestFitResizePopup
    }
}
