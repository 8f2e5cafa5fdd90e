using System.IO;

namespace Hyperion.Schema
{
	/// <summary>
	/// An image of the resources (an icon of an action or a menu item).
	/// </summary>
	public interface IImageResource
	{
		/// <summary>
		/// Opens the image file (PNG, ICO, BMP...) that best fits the size in pixels; the caller
		/// disposes the stream.
		/// </summary>
		Stream OpenImageStream( int aPreferredSize );
	}
}
