namespace EasyWeb.Client.Hyper
{
    using System;
    using System.Drawing;
    using System.IO;
    using Tortadex.Application;
    using Hyperion.WinFormsImpl;
    using Hyperion;


    internal static class HyperionGate
    {
        /// <summary>
        /// Looks up a resource under the "ew_system:" prefix and returns it as a 16-pixel icon.
        /// </summary>
        public static Icon GetHyperResourceIcon( string iconIdentifier )
        {
			return HyperMain.GetImageResourceAsIcon( HyperionApplication.FindResourceGlobal<Hyperion.Schema.IImageResource>( "ew_system:" + iconIdentifier ), 16 );
        }

		public static Image GetHyperResourceImage( string iconIdentifier, int size )
		{
			// Gives a square image of size by size pixels.
			return HyperMain.GetImageResourceAsDrawingImage( 
				HyperionApplication.FindResourceGlobal<Hyperion.Schema.IImageResource>( "ew_system:" + iconIdentifier ), size, new Size(size, size), false );
		}

		/// <summary>
		/// The type of a WPF form of the module (a data class's detail form), or null where WPF
		/// can't load (Mono): the data class then has no detail form and still registers, so its
		/// data sources run their queries for the WinForms editors.
		/// </summary>
		public static Type GetWpfFormType( Func<Type> formType )
		{
			try
			{
				return formType();
			}
			catch( Exception e ) when( e is FileNotFoundException || e is FileLoadException || e is TypeLoadException )
			{
				Logger.Write( LogLevel.Warn, "EasyWeb: WPF not available, a data class has no detail form.", e );
				return null;
			}
		}
	}
}
