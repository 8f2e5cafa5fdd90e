/*
 * Shared image size bounds in pixels: a 1024 square default, a 2048 square intermediate bound and
 * a 4000 square maximum.
 */
using System.Drawing;

namespace EasyWeb.Interfaces
{
	public static class Constants
	{
		public static readonly Size OriginalImageSizeDefault = new Size(1024, 1024);
		public static readonly Size OriginalImageSizeMantinel = new Size(2048, 2048);
		public static readonly Size OriginalImageSizeMaximum = new Size(4000, 4000);
	}
}
