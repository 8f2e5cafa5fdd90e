using System;
using System.Windows;
using System.Windows.Controls;

namespace EasyWeb.Client.EwImages
{
    /// <summary>
    /// Класс предоставляет данные для <see cref="AdornerDelimiter"/>.
    /// </summary>
    /// <remarks>
    /// Основные данные для адорнера, <see cref="AdornerDelimiter.Update"/>
    /// </remarks>
    internal class AdornerInfo
    {
        private readonly System.Windows.Controls.ItemsControl _ItemsContainerControl;
        private readonly ContentControl _Item;
        private readonly System.Windows.Controls.Orientation _PanelOrientation;
        private readonly System.Nullable<System.Windows.Point> _ActualPosition;

        /// <summary>
        /// Список расположения элементов, когда нужно его несколько
        /// </summary>
        public System.Windows.Controls.ItemsControl ItemsContainerControl { get { return _ItemsContainerControl; } }
        /// <summary>
        /// Элемент списка, слева или справа от которого нужно отображать адорнер
        /// </summary>
        public ContentControl Item { get { return _Item; } }

        /// <summary>
        /// Направление, вертикальное или горизонтальное, списка, когда нужно его несколько
        /// </summary>
        public System.Windows.Controls.Orientation PanelOrientation { get { return _PanelOrientation; } }
        /// <summary>
        /// Позиция мышки, фактически двигающая адорнер
        /// </summary>
        public System.Nullable<System.Windows.Point> ActualPosition { get { return _ActualPosition; } }

        /// <summary>
        /// Конструктор истанса <see cref="AdornerInfo"/>
        /// </summary>
        public AdornerInfo(System.Windows.Controls.ItemsControl aItemsContainerControl, ContentControl aItem,
            System.Windows.Controls.Orientation aPanelOrientation, System.Nullable<System.Windows.Point> aActualPosition)
        {
            // Only the container is required: it is the element the adorner attaches to. Item and
            // ActualPosition may be null.
            if (aItemsContainerControl == null)
            {
                throw new System.ArgumentNullException(nameof(aItemsContainerControl));
            }

            _ItemsContainerControl = aItemsContainerControl;
            // A null item means the marker goes after the last item in the list.
            _Item = aItem;
            _PanelOrientation = aPanelOrientation;
            _ActualPosition = aActualPosition;
        }
    }
}
