namespace EasyWeb.Client.Hyper
{
    using System.Drawing;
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

	}
}
