/*
 * Text editor contract exposing its content as one readable, writable string.
 */
namespace EasyWeb.Client.Forms.EwTexts
{
    public interface ITextTypeEditor
    {
        string Content { get; set; }
    }
}
