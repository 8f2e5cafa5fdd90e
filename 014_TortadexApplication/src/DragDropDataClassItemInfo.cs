using Tortadex.Application.DetailEditors;
using Zenrilin;

namespace Tortadex.Application
{
    /// <summary>
    /// Data oznacena jako data tridy.
    /// Bud jsou dodany data o tride jedne polozky nebo informace prerefenci na puvodni trideni polozka formou Id plus informace o detail editoru.
    /// </summary>
    public class DragDropDataClassItemInfo
    {
        /// <summary>
        /// DataClass is fixed at construction; subclasses may change it.
        /// </summary>
        public DragDropDataClassItemInfo(string dataClass)
        {
            this.DataClass = dataClass;
        }

        public string DataClass { get; protected set; }
        public NamedParams ItemData { get; set; }

        public object ItemId { get; set; }
        public Tortadex.Application.DetailEditors.DetailEditorInfo DetailEditorInfo { get; set; }

    }
}
