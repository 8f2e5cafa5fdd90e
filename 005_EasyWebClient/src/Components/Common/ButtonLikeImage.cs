using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using System.ComponentModel;
using Zenrilin.Windows.Forms;

/*
* Ovládací prvek podoby tlačítka na obrázku
* Používat na místo běžného tlačítka
* */
namespace EasyWeb.Client.Components.Common
{
	/// <summary>
	/// Picture box that swaps its picture for main, highlight, click and disabled states; each
	/// state prefers its own image, then its ImageList index, then an effect derived from
	/// ImageMain.
	/// </summary>
	public class ButtonLikeImage : PictureBox
	{

		#region Vlastnosti a indexy

		//// <summary>
		//// Složka s ikonami, které se budou používat. Pokud není nastaveno, bude použit buď originální
		//// obrázek nebo pokud žádný nemáme, budou se vykreslovat barevné odstíny.
		//// </summary>
		[Category("Appearance")]
		public ImageList ImageList { get; set; }

		////// <summary>
		////// Ukládá si index zvoleného obrázku jako výchozího. Pokud není indexovaný obrázek nalezen v ImageList, bude použit
		////// originální obrázek, pokud neexistuje, bude se pracovat pouze s odstíny barev.
		////// </summary>
		private int _ImageIndexMain;
		[Editor(typeof(ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ImageListAttribute("ImageList")]
		[DefaultValue(-1)]
		[Category("Appearance")]
		public int ImageIndexMain
		{
			// The setter shows the indexed image at once, but only when the index lies within
			// ImageList; otherwise the current picture stays.
			get => _ImageIndexMain;
			set
			{
				_ImageIndexMain = value;
				//zobraz zvolený obrázek
				SetImageByIndex(_ImageIndexMain);
			}
		}

		////// <summary>
		////// Index obrázku, který bude použit jako náhrada pokud je kurzor myši nad ovládacím prvkem.
		////// </summary>
		[Editor(typeof(ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ImageListAttribute("ImageList")]
		[DefaultValue(-1)]
		[Category("Appearance")]
		public int ImageIndexHighlight { get; set; }

		////// <summary>
		////// Index obrázku, který bude použit jako náhrada pokud uživač drží stištěné levé tlačítko myši.
		////// </summary>
		[Editor(typeof(ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ImageListAttribute("ImageList")]
		[DefaultValue(-1)]
		[Category("Appearance")]
		public int ImageIndexClick { get; set; }

		//// <summary>
		//// Index obrázku, který bude použit jako náhrada v režimu denied
		//// </summary>
		[Editor(typeof(ImageIndexesEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ImageListAttribute("ImageList")]
		[DefaultValue(-1)]
		[Category("Appearance")]
		public int ImageIndexDisabled { get; set; }


		//// <summary>
		//// Vlastní obrázek, který bude použit jako náhrada namísto indexovaného.
		//// </summary>
		[Category("Appearance")]
		public Image ImageHighlight { get; set; }

		//// <summary>
		//// Vlastní obrázek, který bude použit jako náhrada namísto indexovaného.
		//// </summary>
		[Category("Appearance")]
		public Image ImageClick { get; set; }

		//// <summary>
		//// Vlastní obrázek, který bude použit jako náhrada namísto indexovaného.
		//// </summary>
		[Category("Appearance")]
		public Image ImageDisabled { get; set; }

		//// <summary>
		//// Vlastní výchozí obrázek, který bude použit preferenčně namísto indexovaného.
		//// </summary>
		[Category("Appearance")]
		public Image ImageMain
		{
			// An explicit ImageMain wins over the index; null when neither is available.
			get => _ImageMain ?? GetImageByIndex(_ImageIndexMain);
			set
			{
				_ImageMain = value;
				if (_ImageMain != null)
				{
					// A non-null image replaces the shown picture; setting null falls back to the
					// indexed image.
					Image = _ImageMain;
				}
				else
				{
					SetImageByIndex(_ImageIndexMain);
				}
			}
		}

		private Image _ImageMain;
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new Image Image
		{ get => base.Image; private set => base.Image = value; }

		#endregion
		#region Konstruktor

		public ButtonLikeImage()
		{
			// -1 means no index chosen, matching the DefaultValue of the index properties.
			_ImageIndexMain = -1;
			ImageIndexClick = -1;
			ImageIndexDisabled = -1;
			ImageIndexHighlight = -1;
		}

		#endregion
		#region Události

		/// <summary>
		/// The base handler is not called, so MouseEnter subscribers are not raised.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			//změň obrázek tlačítka
			SetImageHighlight();
		}

		/// <summary>
		/// Leaving restores the picture that matches the current Enabled state, since a press may
		/// have replaced it.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			//změň obrázek tlačítka zpět
			if (Enabled)
			{
				SetImageEnabled();
			}
			else
			{
				SetImageDisabled();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			//změň obrázek tlačítka
			SetImageClick();
		}

		/// <summary>
		/// Releasing restores the state picture even when the cursor is still over the control, so
		/// the highlight is not reapplied until the next enter.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			//změň obrázek tlačítka zpět
			if (Enabled)
			{
				SetImageEnabled();
			}
			else
			{
				SetImageDisabled();
			}
		}

		//vypne/zapne ovládací prvek
		public new bool Enabled
		{
			get => base.Enabled;
			set
			{
				base.Enabled = value;
				if (value)
				{
					SetImageEnabled();
				}
				else
				{
					SetImageDisabled();
				}
			}
		}
		#endregion
		#region Metody

		//zobrazení obrázku podle indexu
		private void SetImageByIndex(int aImageIndex)
		{
			// Out-of-range or negative indexes, or no ImageList, leave the current picture
			// untouched rather than clearing it.
			if (aImageIndex > -1 && ImageList != null && ImageList.Images.Count > aImageIndex)			
				Image = ImageList.Images[aImageIndex];			
		}

		private Image GetImageByIndex(int aImageIndex)
		{
			if (aImageIndex > -1 && ImageList != null && ImageList.Images.Count > aImageIndex)
				return ImageList.Images[aImageIndex];
			else
				return null;
		}

		//nastaví obrázek pro výchozí stav.
		//Pokud je zvolený obrázek v ImageMain, pak se použije, jinak se zobrazí ikonka na základě
		//nastaveného indexu.
		private void SetImageEnabled()
		{
			// ImageMain already falls back to the indexed image, so the else branch only runs when
			// both are missing.
			if (ImageMain != null)
			{
				Image = ImageMain;
			}
			else
			{
				SetImageByIndex(ImageIndexMain);
			}
		}

		//nastaví obrázek pro denied
		//Pokud je zvolený obrázek v ImageDisabled, pak se použije, jinak se zobrazí ikonka na základě
		//nastaveného indexu. Pokud index není nastaven, pak se zpracuje obrázek který je nastaven jako
		//ImageMain.
		private void SetImageDisabled()
		{
			if (ImageDisabled != null)
			{
				Image = ImageDisabled;
			}
			else if (ImageIndexDisabled > -1)
			{
				SetImageByIndex(ImageIndexDisabled);
			}
			else if (ImageMain != null)
			{
				// Works on a clone so ImageMain itself is not greyed.
				Bitmap changed = (Bitmap)ImageMain.Clone();


				Rectangle rec = new Rectangle(new Point(0, 0), changed.Size);
				ToGrayscale(changed, rec);
				// Grey first, then darken by 0.05 and reduce contrast to 0.8, giving a dimmed flat
				// look.
				SetBrightness(changed, -0.05f, rec);
				SetContrast(changed, 0.8f, rec);
				// The generated image is stored in ImageDisabled, so it is computed once and
				// reused; later changes to ImageMain do not refresh it.
				Image = ImageDisabled = changed;
			}
		}

		//// <summary>
		//// Nastaví obrázek pro click stav.
		//// Pokud je zvolený obrázek v ImageClick, pak se použije, jinak se zobrazí ikonka na základě
		//// nastaveného indexu.
		//// </summary>
		private void SetImageClick()
		{
			if (ImageClick != null)
			{
				Image = ImageClick;
			}
			else if (ImageIndexClick > -1)
			{
				SetImageByIndex(ImageIndexClick);
			}
			else
			{
				//změň pozadí tlačítka
				if (ImageMain != null)
				{
					// The pressed look fills the background at offset (1,1) and redraws the image
					// there with contrast 1.5, so the picture appears shifted by one pixel.
					Bitmap changed = ConvertImageSomeWay((Bitmap)ImageMain,
						(b, r) => { SetContrast(b, 1.5f, r); return b; }, null, new Point(1, 1));
					// Cached in ImageClick like the other generated states.
					Image = ImageClick = changed;
				}
			}
		}

		//nastaví obrázek pro highlight stav
		//Pokud je zvolený obrázek v ImageHighlight, pak se použije, jinak se zobrazí ikonka na základě
		//nastaveného indexu.
		private void SetImageHighlight()
		{
			if (ImageHighlight != null)
			{
				Image = ImageHighlight;
			}
			else if (ImageIndexHighlight > -1)
			{
				SetImageByIndex(ImageIndexHighlight);
			}
			else
			{
				if (ImageMain != null)
				{
					Bitmap changed = (Bitmap)ImageMain.Clone();
					SetBrightness(changed, -0.04f, new Rectangle(new Point(0,0), changed.Size));
					SetContrast(changed, 1.8f, new Rectangle(new Point(0, 0), changed.Size));
					// Cached in ImageHighlight; contrast 1.8 after darkening by 0.04 makes the
					// hover picture stand out.
					Image = ImageHighlight = changed;
				}
			}
		}

		//// <summary>
		//// Změní obrazek tak abychom nastavili pevný okraj, jinak by při posunu obrázku do poza oblast
		//// ovládacího prvku bylo vidět původní pozadí
		//// </summary>
		//// <param name="aBitmap">Obrázek který chceme zpracovat</param>
		//// <param name="aMethodIn">Metoda volaná po vytvoření základu obrázku od kterého
		//// se počítají pixelové souřadnice (metoda lze použit i pro zvýraznění)</param>
		//// <param name="aMethodAfter">Metoda volaná na závěr před metodou aOrigin</param>
		//// <param name="aOrigin">Nepovinné nastavení DEFAULT (1,1)</param>
		//// <returns></returns>
		private Bitmap ConvertImageSomeWay(Bitmap aBitmap, Func<Bitmap, Rectangle, Bitmap> aMethodIn, Func<Bitmap, Rectangle, Bitmap> aMethodAfter, Point? aOrigin = null)
		{
			// Draws the background colour over a clone from the origin on, runs the optional
			// callbacks on a second clone of the source, then paints that offset by the origin.
			Bitmap bmp = (Bitmap)aBitmap.Clone();
			Bitmap src = (Bitmap)aBitmap.Clone();
			Color bColor = GetBackColor(this);

			using (Graphics graph = Graphics.FromImage(bmp))
			{
				Point point = aOrigin ?? new Point(1, 1);
				Rectangle rec;

				using (Brush b = new SolidBrush(bColor))
				{
					rec = new Rectangle(point, bmp.Size);
					graph.FillRectangle(b, rec);//Vykreslím tuto velikost
				}

				//zde se provedou možné metody, které mohou ovlivnit změnu obrázku od základu
				if (aMethodIn != null)
					src = aMethodIn(src, rec);
				if (aMethodAfter != null)
					src = aMethodAfter(src, rec);

				//Nakreslím obrázek na celou plochu roozměry, který je posunut od počátku zvolenou hodnotou
				graph.DrawImage(src, point);
				src.Dispose();
			}
			return bmp;
		}

		/// <summary>
		/// Walks up the parents until it finds a colour that is neither empty nor transparent; the
		/// top control's colour is returned as is.
		/// </summary>
		private Color GetBackColor(System.Windows.Forms.Control ctrl)
		{
			return ctrl.BackColor != Color.Empty && ctrl.BackColor != Color.Transparent ? ctrl.BackColor :
				(ctrl.Parent == null ? ctrl.BackColor : GetBackColor(ctrl.Parent));
		}

		public static void SetBrightness(Bitmap b, float aBrightness, Rectangle? rec)
		{
			//Zjasnění nebo ztmavení obrázku
			ApplyColorMatrix(b, CreateBrightnessMatrix(aBrightness), rec);
		}

		public static void SetContrast(Bitmap b, float aContrast, Rectangle? rec)
		{
			//Změna kontrastu obrázku
			ApplyColorMatrix(b, CreateContrastMatrix(aContrast), rec);
		}

		public static void ToGrayscale(Bitmap b, Rectangle? rec)
		{
			//Film Mód
			ApplyColorMatrix(b, CreateGrayscaleMatrix(), rec);
		}

		public static void Colorize(Bitmap bmp, Color aColor, Rectangle? rec)
		{
			ApplyColorMatrix(bmp, CreateColorizeMatrix(aColor), rec);
		}

		/// <summary>
		/// The last row adds each channel of aColor scaled to 0..1, so the colour tints without
		/// changing alpha.
		/// </summary>
		private static ColorMatrix CreateColorizeMatrix(Color aColor)
		{
			float a = 255f;
			return new ColorMatrix(new float[][]{
				new float[]{1,	0,	0,	0,	0},
				new float[]{0,	1,	0,	0,	0},
				new float[]{0,	0,	1,	0,	0},
				new float[]{0,	0,	0,	1,	0},
				new float[]{aColor.R/a, aColor.G/a, aColor.B/a, 0, 1}});
		}

		/// <summary>
		/// Each output channel gets the same weighted sum of R, G and B, producing grey; weights
		/// sum to 1.0, so white stays white.
		/// </summary>
		private static ColorMatrix CreateGrayscaleMatrix()
		{
			return new ColorMatrix(new float[][]{
				new float[]{.3086f, .3086f, .3086f, 0, 0},
				new float[]{.6094f, .6094f, .6094f, 0, 0},
				new float[]{.082f, .082f, .082f, 0, 0},
				new float[]{0,  0,  0,  1,  0},
				new float[]{0,  0,  0,  0,  1}});
		}

		public static ColorMatrix CreateBrightnessMatrix(float aBrightness)
		{
			//rozsah je -1 až 1
			if (aBrightness < -1f || aBrightness > 1f)
				throw new ArgumentOutOfRangeException("aBrightness");
			return new ColorMatrix(new float[][]{
				new float[]{1, 0, 0, 0, 0},
				new float[]{0, 1, 0, 0, 0},
				new float[]{0, 0, 1, 0, 0},
				new float[]{0, 0, 0, 1, 0},
				new float[]{aBrightness, aBrightness, aBrightness, 0, 1}});			
		}

		public static ColorMatrix CreateContrastMatrix(float aContrast)
		{
			//rozsah je 0 až 3
			if (aContrast < 0f || aContrast > 3f)
				throw new ArgumentOutOfRangeException("aContrast");

			// Scales around mid-grey: for contrast 1.5, t = -0.25, so a channel of 0.5 stays 0.5
			// while 0.8 becomes 0.95.
			float t = (1.0f - aContrast) / 2.0f;
			return new ColorMatrix(new float[][]{
				new float[]{aContrast, 0, 0, 0, 0},
				new float[]{0, aContrast, 0, 0, 0},
				new float[]{0, 0, aContrast, 0, 0},
				new float[]{0, 0, 0, 1, 0},
				new float[]{t,t,t, 0, 1}});
		}

		//// <summary>
		//// Aplikuje ColorMatrix na bitmapu v zadané oblasti
		//// </summary>
		//// <param name="b"></param>
		//// <param name="rec">Indikuje zda máme explicitně Rectangle kam se má tranformace promítnou</param>
		public static void ApplyColorMatrix(Bitmap b, ColorMatrix cm,  Rectangle? rec)
		{
			// Null throws; callers must pass the area explicitly.
			if(rec == null)
				throw new ArgumentNullException("rec");

			using (Graphics g = Graphics.FromImage(b))
			{
				ImageAttributes ia = new ImageAttributes();
				ia.SetColorMatrix(cm);
				Rectangle r = (Rectangle)rec;
				// Draws the bitmap onto itself through the matrix, altering only the given
				// rectangle.
				g.DrawImage(b, r, r.X, r.Y, r.Width, r.Height, GraphicsUnit.Pixel, ia);
				g.Save();

			}
		}
		#endregion
	}

}
