/*
 * Builds a start-screen tile as a WPF button whose content is a dock panel: a 48x48 image on the
 * left, and the caption stacked over a panel of info lines. Setting Action enables or disables the
 * tile, and a click runs that action with ContextParams. Any change to InfoItems rebuilds the info
 * panel from the whole collection.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Tortadex.Application;
using Zenrilin;

namespace Tortadex.SharedItems.StartScreen
{
    /// <summary>
    /// A start-screen tile (WPF button): the action's icon, the caption and the information lines.
    /// A click runs the <see cref="Action"/> with the <see cref="ContextParams"/>; a tile without
    /// an action is disabled.
    /// </summary>
    public class ShortcutBlock : Button
    {
        private readonly Image _Image;
        private readonly TextBlock _CaptionText;
        private readonly StackPanel _InfoPanel;
        private readonly ObservableCollection<ShortcutBlockInfoLine> _InfoItems = new ObservableCollection<ShortcutBlockInfoLine>();
        private IPluginActionBase _Action;

        public ShortcutBlock()
        {
            // Width is fixed so tiles line up, while height grows past MinHeight with a wrapping
            // caption and more info lines.
            Width = 220;
            MinHeight = 90;
            Margin = new Thickness(4);
            Padding = new Thickness(6);
            HorizontalContentAlignment = HorizontalAlignment.Stretch;
            VerticalContentAlignment = VerticalAlignment.Top;
            // The tile stays disabled until a non-null action is assigned through Action.
            IsEnabled = false;

            _Image = new Image();
            _Image.Width = 48;
            _Image.Height = 48;
            _Image.Margin = new Thickness(0, 0, 8, 0);
            _Image.VerticalAlignment = VerticalAlignment.Top;
            // The image is docked left and the text panel is added last, so the text panel fills
            // the remaining width.
            DockPanel.SetDock(_Image, Dock.Left);

            _CaptionText = new TextBlock();
            _CaptionText.FontWeight = FontWeights.Bold;
            _CaptionText.TextWrapping = TextWrapping.Wrap;
            _CaptionText.Margin = new Thickness(0, 0, 0, 4);

            _InfoPanel = new StackPanel();

            var textPanel = new StackPanel();
            textPanel.Children.Add(_CaptionText);
            textPanel.Children.Add(_InfoPanel);

            var content = new DockPanel();
            content.Children.Add(_Image);
            content.Children.Add(textPanel);
            Content = content;

            // The handler is attached once; the collection field is readonly and InfoItems has no
            // setter, so the watched collection is never replaced.
            _InfoItems.CollectionChanged += InfoItems_CollectionChanged;
        }

        public string Caption
        {
            get { return _CaptionText.Text; }
            set { _CaptionText.Text = value; }
        }

        /// <summary>
        /// The information lines, in the order shown.
        /// </summary>
        public ObservableCollection<ShortcutBlockInfoLine> InfoItems
        {
            get { return _InfoItems; }
        }

        /// <summary>
        /// Parameters the action runs with (null: none).
        /// </summary>
        public NamedParams ContextParams { get; set; }

        /// <summary>
        /// The action the tile runs.
        /// </summary>
        public IPluginActionBase Action
        {
            get { return _Action; }
            set
            {
                _Action = value;
                // A null action disables the tile; any action enables it.
                IsEnabled = value != null;
            }
        }

        public ImageSource ImageSource
        {
            get { return _Image.Source; }
            set { _Image.Source = value; }
        }

        protected override void OnClick()
        {
            // base.OnClick raises the Click event before the action runs.
            base.OnClick();
            if (_Action != null)
                _Action.Execute(ContextParams);
        }

        private void InfoItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Each add, remove, move, replace or reset rebuilds every line from scratch. Only
            // collection changes trigger this, not edits to a line's properties.
            _InfoPanel.Children.Clear();
            foreach (var line in _InfoItems)
            {
                var text = new TextBlock();
                text.TextWrapping = TextWrapping.Wrap;
                // With Title "Due" and Value "3" the line reads "Due: 3"; a null or empty Title
                // shows the Value alone.
                text.Text = string.IsNullOrEmpty(line.Title) ? line.Value : line.Title + ": " + line.Value;
                _InfoPanel.Children.Add(text);
            }
        }
    }
}
