// Stand-in for the DevExpress WinForms suite: ButtonStyle and HorizontalImageLocation, how a header button behaves and where its image goes.
namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle
    {
        PushButton,
        CheckButton
    }

    public enum HorizontalImageLocation
    {
        Default,
        BeforeText,
        AfterText
    }
}
