namespace EasyWeb.Client.EwObjects
{
    //--------------------------------------------------
    public delegate void EwObjectNotificationHandler(EwObjectNotificationArgs e);
}
