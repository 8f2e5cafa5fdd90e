namespace EasyWeb.Client.EwImages
{
    //--------------------------------------------------
    public delegate void SelectionChangedHandler();
}
