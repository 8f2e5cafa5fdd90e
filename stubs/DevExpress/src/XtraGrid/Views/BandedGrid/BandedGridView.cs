// Stand-in for the DevExpress WinForms suite: BandedGridView, GridBand and GridBandCollection, a grid view whose column headers sit under bands.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>The stand-in shows the rows as a GridView does; the bands are kept only.</summary>
    public class BandedGridView : GridView
    {
        readonly GridBandCollection _Bands = new GridBandCollection();

        public BandedGridView()
        {
        }

        public BandedGridView(GridControl ownerGrid)
            : base(ownerGrid)
        {
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBandCollection Bands
        {
            get { return _Bands; }
        }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridBand : Component
    {
        int _VisibleIndex;

        public GridBand()
        {
            Caption = string.Empty;
        }

        [DefaultValue("")]
        public string Caption { get; set; }

        public bool Visible
        {
            get { return _VisibleIndex >= 0; }
            set { _VisibleIndex = value ? (_VisibleIndex < 0 ? 0 : _VisibleIndex) : -1; }
        }

        /// <summary>Position among the shown bands, -1 when hidden.</summary>
        public int VisibleIndex
        {
            get { return _VisibleIndex; }
            set { _VisibleIndex = value; }
        }
    }

    public class GridBandCollection : IEnumerable<GridBand>, IEnumerable
    {
        readonly List<GridBand> _List = new List<GridBand>();

        public int Count
        {
            get { return _List.Count; }
        }

        public GridBand this[int index]
        {
            get { return _List[index]; }
        }

        public GridBand Add(GridBand band)
        {
            _List.Add(band);
            return band;
        }

        public void AddRange(GridBand[] bands)
        {
            _List.AddRange(bands);
        }

        public IEnumerator<GridBand> GetEnumerator()
        {
            return _List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _List.GetEnumerator();
        }
    }
}
