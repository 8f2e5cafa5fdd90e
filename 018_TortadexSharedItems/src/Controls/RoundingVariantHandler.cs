/*
 * Declares handler signatures for rounding-variant change and enum-items-loaded events.
 */
namespace Tortadex.SharedItems.Controls
{
	public delegate void RoundingVariantChangedHandler(object sender, RoundingVariantChangedEventArgs e);

	public delegate void EnumItemsLoadedHandler(object sender, EnumItemsLoadedEventArgs e);
}
