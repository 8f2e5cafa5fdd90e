using System.Collections;

namespace Tortadex.Application.Data
{
    /// <summary>
    /// Component holding data shared by several editors, given as a list for binding.
    /// </summary>
    public interface ISharedData
    {
        IList GetList();

        bool ContainsListCollection { get; }
    }
}
