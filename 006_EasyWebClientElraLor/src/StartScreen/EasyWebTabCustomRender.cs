/*
 * Hooks a shared tab-render event and repaints one tab. When the active first tab titled "EasyWeb"
 * is drawn at 96 DPI on both axes, it fills the tab bounds with a solid colour. It then draws a
 * 55×50 logo at offset 25,19 inside those bounds.
 */
using System;
using System.Drawing;
using Tortadex.Application.Workbench;

namespace EasyWeb.Client.ElraLor.StartScreen
{
	/// <summary>
	/// Rozšíření taskbar o EW logo na startscreen
	/// </summary>
	internal static class EasyWebTabCustomRender
	{
		private static bool _Initialized;
		/// <summary>
		/// Inicializace
		/// </summary>
		public static void Init()
		{
			// The static flag makes repeated Init calls add the handler only once.
			if (_Initialized) return;
			_Initialized = true;
			WorkTabCustomRender.RenderTab += WorkTabCustomRenderOnRenderTab;
		}

		private static void WorkTabCustomRenderOnRenderTab(CustomRenderTabEventArgs args)
		{
			if (args.IsActive && args.Title == "EasyWeb" && args.VisibleIndex == 0
			  && Math.Abs(args.Graphics.DpiX - 96) < 1 && Math.Abs(args.Graphics.DpiY - 96) < 1)
			{
				args.Graphics.FillRectangle(new SolidBrush(System.Drawing.ColorTranslator.FromHtml("#560044")), args.Bounds);
				args.Graphics.DrawImage(ResourcesIcarusRelated.logo, new Rectangle(args.Bounds.X + 25, args.Bounds.Y + 19, 55, 50));
			}
		}
	}
}
