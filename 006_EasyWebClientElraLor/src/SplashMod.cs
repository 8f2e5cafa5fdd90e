using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace EasyWeb.Client.ElraLor
{
	internal static class SplashMod
	{
		/// <summary>
		/// Do splash obrázku vloží obrázek pro aktuální den, pokud v prostředcích existuje
		/// </summary>
		/// <param name="image"></param>
		/// <returns></returns>
		internal static Bitmap Mod(this Bitmap image)
		{
			// Every failure path hands back the input image unchanged.
			if (image == null) return image;
			var source = BitmapFromImage(image);
			if (source == null) return image;

			// The region is replaced by the day's picture. For example, w = (105 - 38) + 1 = 68
			// and h = (170 - 53) + 1 = 118, placed at (38, 53).
			int top = 53;
			int left = 38;
			int right = 170;
			int bottom = 105;

			int x = left;
			int y = top;
			int w = (bottom - left) + 1;
			int h = (right - top) + 1;
			Bitmap result = GetImage(bmp =>
			{
				if (bmp == null) return bmp;
				var rect = new Rectangle(x, y, w, h);
				// The fill colour is sampled just above-left of the region, at (37, 52), so the
				// cleared area matches its surroundings.
				var wallColor = source.GetPixel(rect.X - 1, rect.Y - 1);
				// When the input is already a Bitmap, this draws onto that same instance.
				using (var g = Graphics.FromImage(source))
				{
					using (Brush brush = new SolidBrush(wallColor))
					{
						g.FillRectangle(brush, new Rectangle(rect.Location, rect.Size));
					}
					g.DrawImage(bmp, rect.X, rect.Y, new RectangleF(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
				}
				return source;
			});
			return result ?? image;
		}

		/// <summary>
		/// Načte z prostředků obrázek pro aktuální den a předá ho funkci mod
		/// </summary>
		/// <param name="mod"></param>
		/// <returns></returns>
		private static Bitmap GetImage(Func<Bitmap, Bitmap> mod)
		{
			// The name is a literal "yyyy" plus month and day, e.g. "yyyy1224" on 24 December.
			// With no such resource the result is null and the splash stays as it was.
			var str = $"yyyy{DateTime.Now:MMdd}";
			var bmp = (Bitmap)ResourcesIcarusRelated.ResourceManager.GetObject(str, ResourcesIcarusRelated.Culture);
			if (bmp != null)
			{
				return mod(bmp);
			}
			return null;
		}

		/// <summary>
		/// konvertuje aImage na Bitmapu
		/// </summary>
		/// <param name="aImage">Zdrojový obrázek</param>
		/// <returns>Bitmapa ze zdrojoého obrázku</returns>
		private static Bitmap BitmapFromImage(Image aImage)
		{
			if (aImage == null) return null;
			var aBitmap = aImage as Bitmap;
			if (aBitmap != null) return aBitmap;
			var result = new Bitmap(aImage.Width, aImage.Height, PixelFormat.Format32bppArgb);
			var gfx = Graphics.FromImage(result);
			gfx.DrawImageUnscaled(aImage, 0, 0);
			return result;
		}
	}
}
