namespace EasyWeb.Client.Tools.ProgressInfo
{
    //==================================================
    public delegate void UserCancelActionHandler();
}
