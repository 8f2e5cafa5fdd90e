namespace Tortadex.Application.Workbench
{
    /// <summary>
    /// Draws a work tab; sets args.Handled to replace the standard drawing.
    /// </summary>
    public delegate void CustomRenderTabHandler(CustomRenderTabEventArgs args);
}
