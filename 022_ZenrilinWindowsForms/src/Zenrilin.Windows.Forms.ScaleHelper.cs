/*
 * Converts pixel values laid out at 96 DPI to the current system DPI. The system DPI is read once
 * from a fresh Bitmap's resolution and cached in a static field. Every scaling member divides it
 * by the design-time 96 to get per-axis factors and rounds each product to an integer.
 */
namespace Zenrilin.Windows.Forms
{
	using System;
	using System.Drawing;
	
	public static class ScaleHelper
	{
		/// <summary>
		/// Null until CurrentSystemDpi is first read, then holds that first value for the process
		/// lifetime.
		/// </summary>
		private static SizeF? _CurrentSystemDpi = null;

		public static SizeF CurrentSystemDpi
		{
			get
			{
				if (!_CurrentSystemDpi.HasValue)
				{
					float x, y;
					using (Bitmap b = new Bitmap(10,10))
					{
						x = b.HorizontalResolution;
						y = b.VerticalResolution;
					}
					// A new bitmap of libgdiplus (Mono) reports no resolution: the design-time DPI stands for it.
					_CurrentSystemDpi = x > 0 && y > 0 ? new SizeF(x, y) : DesignTimeDpi;
				}
				return _CurrentSystemDpi.Value;
			}
		}

		public static SizeF DesignTimeDpi
		{
			get
			{ return new SizeF(96, 96); }
		}

		/// <summary>
		/// At 144 DPI on both axes the factors are 144 / 96 = 1.5 each.
		/// </summary>
		public static SizeF DpiScaleFactorSize
		{
			get
			{
				SizeF cDpi = CurrentSystemDpi;
				SizeF dtDpi = DesignTimeDpi;

				return new SizeF(cDpi.Width / dtDpi.Width, cDpi.Height / dtDpi.Height);
			}
		}

		public static float DpiScaleFactorX
		{
			get { return DpiScaleFactorSize.Width; }
		}

		public static float DpiScaleFactorY
		{
			get { return DpiScaleFactorSize.Height; }
		}

		/// <summary>
		/// Uses the horizontal factor only.
		/// </summary>
		public static float DpiScaleFactor
		{
			get { return DpiScaleFactorX; }
		}

		/// <summary>
		/// At factor 1.5, 15 becomes 22.5, which Math.Round rounds to the even 22.
		/// </summary>
		public static int ScaleDpiX(int x)
		{
			return (int)Math.Round(x * DpiScaleFactorX);
		}

		public static int ScaleDpiY(int y)
		{
			return (int)Math.Round(y * DpiScaleFactorY);
		}

		public static Size ScaleDpiSize(Size size)
		{
			SizeF factors = DpiScaleFactorSize;
			return new Size((int)Math.Round(size.Width * factors.Width), (int)Math.Round(size.Height * factors.Height));
		}

		/// <summary>
		/// Left, top, width and height are each scaled and rounded on their own, so the right edge
		/// can differ by one pixel from a scaled right coordinate.
		/// </summary>
		public static Rectangle ScaleDpiRect(Rectangle rect)
		{
			SizeF factors = DpiScaleFactorSize;
			return new Rectangle((int)Math.Round(rect.Left * factors.Width), (int)Math.Round(rect.Top * factors.Height),
				(int)Math.Round(rect.Width * factors.Width), (int)Math.Round(rect.Height * factors.Height));
		}

		public static Point ScaleDpiPoint(Point point)
		{
			SizeF factors = DpiScaleFactorSize;
			return new Point((int)Math.Round(point.X * factors.Width), (int)Math.Round(point.Y * factors.Height));
		}

		/// <summary>
		/// Changes only the resolution stored with the bitmap, not its pixels. Images that are not
		/// Bitmaps are left unchanged.
		/// </summary>
		public static void CorrectBitmapDpiToDesignTimeValue(Image image)
		{
			Bitmap bmp = image as Bitmap;
			if (bmp != null)
			{
				SizeF dpi = DesignTimeDpi;

				bmp.SetResolution(dpi.Width, dpi.Height);
			}
		}
	}
}
