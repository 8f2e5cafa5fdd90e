/*
 * Holds Lang as the only context for a component preview.
 */
namespace EasyWeb.Client.EwComponents
{
  public class EwComponentPreviewContext
  {
    public string Lang { get; set; }
  }
}
