/*
 * Holds the four integer side widths of a border and derives their horizontal and vertical totals
 * and whether they are all zero or all equal.
 */
namespace Zenrilin
{
    /// <summary>
    /// Whole-number widths of the four sides of a border (the integer counterpart of BorderSizeF).
    /// </summary>
    public struct BorderSize
    {
        public int Left, Top, Right, Bottom;

        public BorderSize(int aAll)
        {
            Left = Top = Right = Bottom = aAll;
        }

        public BorderSize(int aLeft, int aTop, int aRight, int aBottom)
        {
            Left = aLeft;
            Top = aTop;
            Right = aRight;
            Bottom = aBottom;
        }

        /// <summary>
        /// The default struct, with all four sides 0, so IsEmpty is true.
        /// </summary>
        public static BorderSize Empty => new BorderSize();

        public bool IsEmpty => Left == 0 && Top == 0 && Bottom == 0 && Right == 0;

        /// <summary>
        /// With Left=2 and Right=3 this gives 5, the total width the two sides take up.
        /// </summary>
        public int HorizontalSum => Left + Right;
        public int VerticalSum => Top + Bottom;

        public bool AllEquals => (Left == Top) && (Top == Bottom) && (Bottom == Right);

        public override string ToString()
        {
            return string.Format("Left={0}, Top={1}, Right={2}, Bottom={3}", Left, Top, Right, Bottom);
        }
    }
}
