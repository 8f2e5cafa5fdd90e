/*
 * Result of a component preview: content or error text, plus placement and content kind, which
 * default to Before and InfoText.
 */
namespace EasyWeb.Client.EwComponents
{
  public class EwComponentPreviewData
  {
    public EwComponentPreviewData()
    {
      PreviewInfo = EwComponentPreviewInfo.Before;
      ContentType = EwComponentPreviewContentType.InfoText;
    }

    public string Content { get; set; }
    public string ErrorText { get; set; }

    public EwComponentPreviewInfo PreviewInfo { get; set; }
    public EwComponentPreviewContentType ContentType { get; set; }
  }
}
