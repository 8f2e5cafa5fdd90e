// Stand-in for the DevExpress WinForms suite: ToolTipIconType, the icon a tooltip shows beside its text.
namespace DevExpress.Utils
{
    /// <summary>Shown as the Windows Forms tooltip icon nearest to it (Question and Asterisk as Info).</summary>
    public enum ToolTipIconType
    {
        None,
        Application,
        Asterisk,
        Error,
        Exclamation,
        Hand,
        Information,
        Question,
        Warning,
        WindowsLogo
    }
}
