/*
 * Holds four float edge thicknesses as a mutable value type, with sums, an emptiness check, an
 * all-sides-equal check, and in-place operations that widen, add or subtract side by side from
 * another border. The operations change the struct itself, so calling them on a copy, such as a
 * value returned by a property, leaves the original untouched.
 */
namespace Zenrilin
{
    public struct BorderSizeF
    {
        public float Left, Top, Right, Bottom;

        /// <summary>
        /// A single argument picks this overload over the four-parameter one, because C# prefers
        /// the candidate that needs no default values: new BorderSizeF(5) sets all four sides to 5.
        /// </summary>
        public BorderSizeF(float aAll = 0)
        {
            Left = Top = Right = Bottom = aAll;
        }

        public BorderSizeF(float aLeft = 0, float aTop = 0, float aRight = 0, float aBottom = 0)
        {
            Left = aLeft;
            Top = aTop;
            Right = aRight;
            Bottom = aBottom;
        }

        public static BorderSizeF Empty => new BorderSizeF();

        public bool IsEmpty => Left == 0 && Top == 0 && Bottom == 0 && Right == 0;

        public float HorizontalSum => Left + Right;
        public float VerticalSum => Top + Bottom;

        public bool AllEquals => (Left == Top) && (Top == Bottom) && (Bottom == Right);

        #region Динамика

        private void ResizeGrowOnlyFloat(ref float aOld, float aNew)
        {
            if (aNew > aOld)
                aOld = aNew;
        }

        /// <summary>
        /// Keeps each side at the larger of its own value and the given one: Left 3 given 5 becomes
        /// 5, and Left 3 given 2 stays 3.
        /// </summary>
        public void ResizeGrowOnly(BorderSizeF dimension)
        {
            ResizeGrowOnlyFloat(ref Left, dimension.Left);
            ResizeGrowOnlyFloat(ref Top, dimension.Top);
            ResizeGrowOnlyFloat(ref Bottom, dimension.Bottom);
            ResizeGrowOnlyFloat(ref Right, dimension.Right);
        }

        private void GrowFloat(ref float aOld, float aNew)
        {
            aOld += aNew;
        }

        public void Grow(BorderSizeF dimension)
        {
            GrowFloat(ref Left, dimension.Left);
            GrowFloat(ref Top, dimension.Top);
            GrowFloat(ref Bottom, dimension.Bottom);
            GrowFloat(ref Right, dimension.Right);
        }

        /// <summary>
        /// Subtracts with no clamp, so Left 2 shrunk by 5 becomes -3.
        /// </summary>
        public void Shrink(BorderSizeF dimension)
        {
            GrowFloat(ref Left, -dimension.Left);
            GrowFloat(ref Top, -dimension.Top);
            GrowFloat(ref Bottom, -dimension.Bottom);
            GrowFloat(ref Right, -dimension.Right);
        }

        #endregion Динамика

        public override string ToString()
        {
            return string.Format("Left:{0:N4}, Top:{1:N4}, Right:{2:N4}, Bottom:{3:N4}", Left, Top, Right, Bottom);
        }
    }
}
