using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace EasyWeb.Client.EwImages
{
    /// <summary>
    /// Адарнер, который адаптируется к информации, предоставляемой таким <see cref="AdornerInfo"/>, классом.
    /// </summary>
    /// <remarks>
    /// Основные методы - <see cref="AdornerDelimiter.Hide"/>, <see cref="AdornerDelimiter.Update"/>
    /// </remarks>
    internal class AdornerDelimiter : Adorner
    {
        //Внешний вид будущего элемента Adorner 

        private static readonly Pen _Pen;
        /// <summary>
        /// The triangle points right from its tip at (5,0) back to (0,-5) and (0,5); rotation in
        /// DrawTriangle turns it toward the line.
        /// </summary>
        private static readonly PathGeometry _Triangle;

        static AdornerDelimiter()
        {
            _Pen = new Pen { Brush = Brushes.Gray, Thickness = 2 };
            // Frozen pen and geometry are shared by every render and cannot be changed afterwards.
            _Pen.Freeze();

            var seg1 = new LineSegment(new System.Windows.Point(0, -5), false);
            seg1.Freeze();

            var seg2 = new LineSegment(new System.Windows.Point(0, 5), false);
            seg2.Freeze();

            var fig = new PathFigure { StartPoint = new System.Windows.Point(5, 0) };
            fig.Segments.Add(seg1);
            fig.Segments.Add(seg2);
            fig.Freeze();

            _Triangle = new PathGeometry();
            _Triangle.Figures.Add(fig);
            _Triangle.Freeze();
        }

        private AdornerInfo _AdornerInfo;

        private readonly AdornerLayer _AdornerLayer;
        /// <summary>
        /// Only one marker exists at a time across all lists; it stays attached to the container of
        /// the first AdornerInfo until Hide clears it.
        /// </summary>
        private static AdornerDelimiter _Instance;

        /// <summary>
        /// Конструктор исстанса <see cref="AdornerDelimiter"/>
        /// </summary>
        /// <param name="adornerInfo">информация для адорнера <see cref="AdornerDelimiter"/></param>
        private AdornerDelimiter(AdornerInfo adornerInfo) : base(adornerInfo.ItemsContainerControl)
        {
            _AdornerInfo = adornerInfo;

            // Получаем слой адорнеров контрола. 
            _AdornerLayer = AdornerLayer.GetAdornerLayer(adornerInfo.ItemsContainerControl);

            // Указываем, что адорнер не реагирует на мышь.
            IsHitTestVisible = false;
            // Добавляем адорнер в слой. 
            _AdornerLayer.Add(this);
        }
        /// <summary>
        /// Обновление информации для адоренра.
        /// </summary>
        /// <param name="adornerInfo">информация для адорнера <see cref="AdornerDelimiter"/></param>
        public static void Update(AdornerInfo adornerInfo)
        {
            // The instance is created only once, so a later AdornerInfo for a different container
            // still draws on the first container's layer until Hide is called.
            _Instance = _Instance ?? new AdornerDelimiter(adornerInfo);

            _Instance._AdornerInfo = adornerInfo;
            _Instance.InvalidateVisual();
        }
        /// <summary>
        /// Скрыть адорнер
        /// </summary>
        public static void Hide()
        {
            if (_Instance == null)
            {
                return;
            }

            _Instance._AdornerLayer.Remove(_Instance);
            // Clearing the instance lets the next Update build a new adorner on whatever container
            // it is given.
            _Instance = null;
        }

        /// <summary>
        /// Вычисляет точки для рисования адорнера. 
        /// </summary>
        /// <remarks>
        /// Концы получаеного отрезка и будут теми точками для рисования.
        /// </remarks>

        private bool CalculatePoints(out System.Windows.Point aStartPoint, out System.Windows.Point aEndPoint)
        {
            aStartPoint = default(System.Windows.Point);
            aEndPoint = default(System.Windows.Point);

            ContentControl anItem = _AdornerInfo.Item;
            // Computed from the original item before any fallback; replaced with false when the
            // fallback picks the last item, so the marker goes after it.
            bool isInFirstHalf = EwImagesHelper.IsInFirstHalf(_AdornerInfo.Item, _AdornerInfo.ActualPosition, _AdornerInfo.PanelOrientation);
            if (anItem == null && _AdornerInfo.ItemsContainerControl.Items.Count > 0)
            {
                // The container of the last item is taken from the generator; if none is found the
                // method returns false and the marker is hidden.
                anItem = _AdornerInfo.ItemsContainerControl.ItemContainerGenerator.ContainerFromIndex(_AdornerInfo.ItemsContainerControl.Items.Count - 1) as ContentControl;
                isInFirstHalf = false;
            }

            if (anItem == null)
            {
                return false;
            }

            System.Windows.Point itemPosition = anItem.TranslatePoint(new System.Windows.Point(0, 0), _AdornerInfo.ItemsContainerControl);
            // The offset along the list uses DesiredSize while the line length uses RenderSize.
            Size itemSize = anItem.DesiredSize;

            if (_AdornerInfo.PanelOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                // Элементы выстраиваются вертикально
                aStartPoint.X = itemPosition.X;
                aStartPoint.Y = itemPosition.Y;
                if (!isInFirstHalf)
                {
                    // Second half of the item: the line moves to its bottom edge, e.g. item at
                    // Y=40 with height 60 gives a line at Y=100.
                    aStartPoint.Y += itemSize.Height;
                }

                aEndPoint.X = aStartPoint.X + anItem.RenderSize.Width;
                aEndPoint.Y = aStartPoint.Y;
            }
            else
            {
                // Элементы выстраиваются горизонтально
                aStartPoint.Y = itemPosition.Y;
                aStartPoint.X = itemPosition.X;
                if (!isInFirstHalf)
                {
                    // Second half of the item: the line moves to its right edge, e.g. item at X=10
                    // with width 80 gives a line at X=90.
                    aStartPoint.X += itemSize.Width;
                }

                aEndPoint.X = aStartPoint.X;
                aEndPoint.Y = aStartPoint.Y + anItem.RenderSize.Height;
            }

            return true;
        }
        /// <summary>
        /// Содержит логику рисования для адорнера.
        /// </summary>
        /// <param name="aDrawingContext">место для рисования</param>
        /// <remarks>
        /// При неудачном расчете вызывает <see cref="Hide()"/> и завершает свою работу.
        /// При удачном расчете рисует точки и отрезки для <see cref="System.Windows.Controls.Orientation"/>
        /// </remarks>
        protected override void OnRender(DrawingContext aDrawingContext)
        {
            if (!CalculatePoints(out System.Windows.Point aStartPoint, out System.Windows.Point aEndPoint))
            {
                // Hide removes the adorner from the layer, so it does not stay on screen with
                // nothing drawn.
                Hide();
                return;
            }

            aDrawingContext.DrawLine(_Pen, aStartPoint, aEndPoint);

            if (_AdornerInfo.PanelOrientation == System.Windows.Controls.Orientation.Vertical)
            {
                // At 0° the triangle at the left end points right; at 180° the one at the right
                // end points left, both toward the line.
                DrawTriangle(aDrawingContext, aStartPoint, 0);
                DrawTriangle(aDrawingContext, aEndPoint, 180);
            }
            else
            {
                // At 90° the top triangle points down; at -90° the bottom one points up.
                DrawTriangle(aDrawingContext, aStartPoint, 90);
                DrawTriangle(aDrawingContext, aEndPoint, -90);
            }
        }
        /// <summary>
        /// Настраивает и рисует (трансформирует) геометрические примитивы 
        /// </summary>
        private static void DrawTriangle(DrawingContext aDrawingContext, System.Windows.Point aOrigin, double aAngle)
        {
            // Translate is pushed first so the rotation happens about the line end; both must be
            // popped to leave the context unchanged.
            aDrawingContext.PushTransform(new TranslateTransform(aOrigin.X, aOrigin.Y));
            aDrawingContext.PushTransform(new RotateTransform(aAngle));
            aDrawingContext.DrawGeometry(_Pen.Brush, null, _Triangle);
            aDrawingContext.Pop();
            aDrawingContext.Pop();
        }
    }
}
