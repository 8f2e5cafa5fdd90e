// Stand-in for the DevExpress WinForms suite: AdvBandedGridView, a banded grid view whose bands may hold columns in several rows.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The stand-in shows the rows as a BandedGridView does.</summary>
    public class AdvBandedGridView : BandedGridView
    {
        public AdvBandedGridView()
        {
        }

        public AdvBandedGridView(GridControl ownerGrid)
            : base(ownerGrid)
        {
        }
    }
}
