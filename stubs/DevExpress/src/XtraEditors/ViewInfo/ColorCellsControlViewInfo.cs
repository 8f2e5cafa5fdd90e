// Stand-in for the DevExpress WinForms suite: ColorCellsControlViewInfo, the grid of colour cells of the Custom page.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// The fixed cells (CellColors) come first, row by row, then the user's CustomColors; cell
    /// index N + k is custom colour k.
    /// </summary>
    public class ColorCellsControlViewInfo : BaseStyleControlViewInfo
    {
        public const int ColumnCount = 8;
        public const int CellSize = 18;
        public const int CellSpacing = 4;
        static Color[] _CellColors;
        readonly Color[] _CustomColors = new Color[16];

        public ColorCellsControlViewInfo(System.Windows.Forms.Control owner)
            : base(owner)
        {
        }

        /// <summary>The fixed palette: six rows of eight colours, from light to dark.</summary>
        public static Color[] CellColors
        {
            get
            {
                if (_CellColors == null)
                {
                    int[] rgb =
                    {
                        0xFFFFFF, 0xFFC0C0, 0xFFE0C0, 0xFFFFC0, 0xC0FFC0, 0xC0FFFF, 0xC0C0FF, 0xFFC0FF,
                        0xE0E0E0, 0xFF8080, 0xFFC080, 0xFFFF80, 0x80FF80, 0x80FFFF, 0x8080FF, 0xFF80FF,
                        0xC0C0C0, 0xFF0000, 0xFF8000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF,
                        0x808080, 0xC00000, 0xC04000, 0xC0C000, 0x00C000, 0x00C0C0, 0x0000C0, 0xC000C0,
                        0x404040, 0x800000, 0x804000, 0x808000, 0x008000, 0x008080, 0x000080, 0x800080,
                        0x000000, 0x400000, 0x402000, 0x404000, 0x004000, 0x004040, 0x000040, 0x400040
                    };
                    _CellColors = new Color[rgb.Length];
                    for (int i = 0; i < rgb.Length; i++) _CellColors[i] = Color.FromArgb(255, Color.FromArgb(rgb[i]));
                }
                return _CellColors;
            }
        }

        /// <summary>Colours the user defined, Color.Empty where none is set yet.</summary>
        public Color[] CustomColors
        {
            get { return _CustomColors; }
        }

        public int CellCount
        {
            get { return CellColors.Length + _CustomColors.Length; }
        }

        public Color GetCellColor(int index)
        {
            if (index < 0 || index >= CellCount) return Color.Empty;
            return index < CellColors.Length ? CellColors[index] : _CustomColors[index - CellColors.Length];
        }

        /// <summary>The rectangle of a cell; custom cells sit one gap below the fixed ones.</summary>
        public Rectangle GetCellRect(int index)
        {
            int row = index / ColumnCount;
            int col = index % ColumnCount;
            int extra = index >= CellColors.Length ? CellSize / 2 : 0;
            return new Rectangle(CellSpacing + col * (CellSize + CellSpacing), CellSpacing + row * (CellSize + CellSpacing) + extra, CellSize, CellSize);
        }

        public int GetCellIndex(Point pt)
        {
            for (int i = 0; i < CellCount; i++)
                if (GetCellRect(i).Contains(pt)) return i;
            return -1;
        }

        public Size GetBestSize()
        {
            Rectangle last = GetCellRect(CellCount - 1);
            return new Size(ColumnCount * (CellSize + CellSpacing) + CellSpacing, last.Bottom + CellSpacing);
        }
    }
}
