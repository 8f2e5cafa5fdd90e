namespace Centaur.Client.ValidationInfo
{
    /// <summary>
    /// Event handler changed validation info.
    /// </summary>
    public delegate void ValidationInfoChangedHandler();
}
