/*
 * Lays out a vertical WPF stack with a bold caption above a horizontal wrap panel that holds the
 * shortcut blocks. The blocks live in an observable collection. On every change to it (add,
 * remove, move, replace or reset), the wrap panel is emptied and refilled in collection order, so
 * the panel always mirrors the collection. The caption is read and written straight through the
 * text block.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace Tortadex.SharedItems.StartScreen
{
    /// <summary>
    /// A captioned group of start-screen shortcuts (WPF): the caption over the
    /// <see cref="ShortcutBlock"/>s, which wrap over the available width.
    /// </summary>
    public class ShortcutGroup : StackPanel
    {
        private readonly TextBlock _CaptionText;
        private readonly WrapPanel _ItemsPanel;
        /// <summary>
        /// Callers change the group only through this collection. Nothing else adds to the wrap
        /// panel.
        /// </summary>
        private readonly ObservableCollection<ShortcutBlock> _ShortcutItems = new ObservableCollection<ShortcutBlock>();

        public ShortcutGroup()
        {
            Orientation = Orientation.Vertical;
            Margin = new Thickness(0, 0, 0, 16);

            _CaptionText = new TextBlock();
            _CaptionText.FontSize = 16;
            _CaptionText.FontWeight = FontWeights.Bold;
            _CaptionText.Margin = new Thickness(4, 0, 4, 6);
            Children.Add(_CaptionText);

            _ItemsPanel = new WrapPanel();
            _ItemsPanel.Orientation = Orientation.Horizontal;
            Children.Add(_ItemsPanel);

            // Without this handler, items added to ShortcutItems would never appear in the panel.
            _ShortcutItems.CollectionChanged += ShortcutItems_CollectionChanged;
        }

        public string Caption
        {
            get { return _CaptionText.Text; }
            set { _CaptionText.Text = value; }
        }

        /// <summary>
        /// The shortcuts of the group, in the order shown.
        /// </summary>
        public ObservableCollection<ShortcutBlock> ShortcutItems
        {
            get { return _ShortcutItems; }
        }

        /// <summary>
        /// The change details in e are ignored. A full rebuild gives the same result for every kind
        /// of change, at the cost of re-adding every block.
        /// </summary>
        private void ShortcutItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Clearing first detaches every block, so re-adding them does not hit WPF's rule that
            // an element can have only one visual parent.
            _ItemsPanel.Children.Clear();
            foreach (var item in _ShortcutItems)
                _ItemsPanel.Children.Add(item);
        }
    }
}
