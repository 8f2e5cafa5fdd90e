using System.Resources;

namespace Tortadex.SharedItems.Enums
{
    /// <summary>
    /// Texts of the members of shared enums (key "Enum_Member"), as EnumResourceConverter reads them
    /// for combos: the content alignments of the image editors.
    /// </summary>
    public static class EnumResources
    {
        private static ResourceManager _ResourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (_ResourceManager == null)
                    _ResourceManager = new ResourceManager("Tortadex.SharedItems.Enums.EnumResources", typeof(EnumResources).Assembly);
                return _ResourceManager;
            }
        }
    }
}
