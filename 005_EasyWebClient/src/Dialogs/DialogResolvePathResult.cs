/*
 * Path-resolution dialog outcomes are numbered from 1, so the default value 0 matches no member.
 */
namespace EasyWeb.Client.Dialogs
{
    public enum DialogResolvePathResult
    {
        UseOriginalOrDefault = 1,
        Create = 2,
        Back = 3,
        Select = 4,
        Continue = 5,
    }
}
