namespace EasyWeb.Client.Forms.EwTexts
{
    internal interface ITextTypeEditor
    {
        string Content { get; set; }
    }
}
