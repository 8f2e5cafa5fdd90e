/*
 * Categories of item name used by dialogs; Object is the zero default.
 */
namespace EasyWeb.Client.Dialogs
{
    public enum DialogItemNameType
    {
        Object,
        Record,
        Role,
        Guid,
        Common,
        Number,
    }
}
