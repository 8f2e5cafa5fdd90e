/*
 * Static helpers for the image list editor: creating the images RPC client for the current
 * session, walking the WPF visual tree, drop-position tests, selection handling and reordering.
 * Image items carry a Position. ValidatePositions sorts them by Position, then file name,
 * renumbers them from 0 and makes the ItemCollection view sort by Position.
 * MoveSelectionToPosition builds on it: it renumbers all items so the selected ones form one
 * contiguous block at the target, then calls ValidatePositions to re-sort the view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Tortadex.CentaurClient;
using JetBrains.Annotations;

namespace EasyWeb.Client.EwImages {
    public static class EwImagesHelper {
        public const string CImageEwObjectPrefix = "img";

        [NotNull]
        public static EwImagesService CreateImagesService() {
            // GetLeftPart(Authority) keeps only the scheme, host and port of the web base URL,
            // dropping any path.
            string centaurServerHost = new Uri(CentaurProvider.Connection.CentaurWebUrlBase).GetLeftPart(UriPartial.Authority);
            // The session id is passed as a delegate, so it is read when the service asks for it
            // rather than fixed at creation.
            return new EwImagesService(centaurServerHost, () => CentaurProvider.Instance.SessionId);
        }

        /// <summary>
        /// The walk starts at depObj itself, so depObj is returned if it is already a T. Null comes
        /// back when nothing on the way up matches or depObj is not a DependencyObject.
        /// </summary>
        internal static T FindAncestor<T>(object depObj) where T : DependencyObject {
            for(DependencyObject parent = depObj as DependencyObject; parent != null; parent = VisualTreeHelper.GetParent(parent)) {
                if(parent is T) {
                    return (T)parent;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search that excludes depObj itself: each child's whole subtree is searched
        /// before its next sibling, and the first T met is returned.
        /// </summary>
        internal static T FindChild<T>(object depObj) where T : DependencyObject {
            DependencyObject parent = depObj as DependencyObject;
            if(parent != null) {
                for(int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++) {
                    DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                    if(child is T) {
                        return (T)child;
                    } else {
                        T grandChild = FindChild<T>(child);
                        if(grandChild != null) {
                            return grandChild;
                        }
                    }
                }
            }

            return null;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static bool IsInFirstHalf(ContentControl aContainer, Point? aMousePosition, Orientation aOrientation) {
            if(aContainer != null && aMousePosition.HasValue) {
                if(aOrientation == Orientation.Vertical) {
                    return aMousePosition.Value.Y <= (aContainer.ActualHeight / 2);
                } else {
                    return aMousePosition.Value.X <= (aContainer.ActualWidth / 2);
                }
            } else {
                return false;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static void UnselectAllExcept(ListBox aListBox, EwImagesItem aItem) {
            // The loop removes every selected entry after the first, so at most one selection
            // remains.
            aListBox.SelectedItem = aItem;
            if(aListBox.SelectedItems != null) {
                while(aListBox.SelectedItems.Count > 1) {
                    aListBox.SelectedItems.RemoveAt(1);
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static void Unselect(ListBox aListBox, EwImagesItem aItem) {
            if(aListBox.SelectedItems != null) {
                aListBox.SelectedItems.Remove(aItem);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static List<EwImagesItem> GetImages(ItemCollection aItemCollection) {
            // A null collection yields an empty list; items that are not image items are skipped.
            if(aItemCollection == null) {
                return new List<EwImagesItem>();
            }

            return aItemCollection.OfType<EwImagesItem>().ToList();
        }

        /// <summary>
        ///     Сортирует изображения в соответствии с заданными для них позициями и размещает их в аItemCollection
        ///     Также перераспределяет позиции.
        /// </summary>
        /// <param name="aItemCollection"></param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static void ValidatePositions(ItemCollection aItemCollection) {
            List<EwImagesItem> list = GetImages(aItemCollection);
            SortImages(list);
            SetListPositions(list);

            // Clearing first leaves Position as the only sort key, so the view order follows the
            // numbers just assigned.
            aItemCollection.SortDescriptions.Clear();
            aItemCollection.SortDescriptions.Add(new System.ComponentModel.SortDescription("Position", System.ComponentModel.ListSortDirection.Ascending));
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static void SetListPositions(List<EwImagesItem> aImageInfos) {
            // Numbers follow list order starting at 0, replacing any gaps or duplicate positions.
            int i = 0;
            foreach(EwImagesItem item in aImageInfos) {
                item.Position = i++;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static void SortImages(List<EwImagesItem> aList) {
            aList.Sort((t1, t2) => {
                // Ties on Position are broken by a case-insensitive ordinal file name comparison,
                // so equal positions still sort deterministically.
                int result = t1.Position.CompareTo(t2.Position);
                if(result == 0) {
                    result = StringComparer.OrdinalIgnoreCase.Compare(t1.FileName, t2.FileName);
                }

                return result;
            });
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int")]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        internal static void MoveSelectionToPosition(ListBox aListBox, int aPositionTarget) {
            if(aListBox == null || aListBox.Items == null || aListBox.Items.Count == 0) {
                return;
            }

            // Both sequences are ordered by current Position, so the moved block keeps its
            // internal order.
            IEnumerable<EwImagesItem> selectedItems = (aListBox.SelectedItems == null) ? Enumerable.Empty<EwImagesItem>() : aListBox.SelectedItems.OfType<EwImagesItem>().OrderBy(it => it.Position);
            IEnumerable<EwImagesItem> allItems = (aListBox.Items == null) ? Enumerable.Empty<EwImagesItem>() : aListBox.Items.OfType<EwImagesItem>().OrderBy(it => it.Position);

            IEnumerable<EwImagesItem> notSelected = allItems.Except(selectedItems);
            // Example: items at positions 0 to 4, with items 1 and 3 selected and target 3. The
            // unselected items are 0, 2 and 4; items 0 and 2 go before the block and item 4 after
            // it. The new order is 0, 2, 1, 3, 4, renumbered 0 to 4.
            IEnumerable<EwImagesItem> beforeMoved = notSelected.Where(it => it.Position < aPositionTarget);
            IEnumerable<EwImagesItem> afterMoved = notSelected.Except(beforeMoved);

            List<EwImagesItem> reorderedItems = new List<EwImagesItem>();
            // The LINQ queries are lazy; AddRange runs them all here, before SetListPositions
            // changes any Position they filter on.
            reorderedItems.AddRange(beforeMoved.Concat(selectedItems).Concat(afterMoved));
            SetListPositions(reorderedItems); // Выставляем позиции. После этого изменится нумерация, изменится позиция, но порядок не изменится.

            ValidatePositions(aListBox.Items); // Сортировка по позиции
        }
    }
}
