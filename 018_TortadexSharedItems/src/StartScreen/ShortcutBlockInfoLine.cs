namespace Tortadex.SharedItems.StartScreen
{
    /// <summary>
    /// One "title: value" line of information shown in a <see cref="ShortcutBlock"/>.
    /// </summary>
    public class ShortcutBlockInfoLine
    {
        public string Title { get; set; }

        public string Value { get; set; }
    }
}
