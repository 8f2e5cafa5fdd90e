// Stand-in for the DevExpress WinForms suite: TextOptions, how the text of an appearance is aligned.
namespace DevExpress.Utils
{
    /// <summary>Alignment of the text of a part of a control (kept only).</summary>
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}
