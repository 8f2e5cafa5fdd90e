/*
 * Answers to a file-exists prompt; Undefined is the zero default value.
 */
namespace EasyWeb.Client.Dialogs
{
    public enum DialogFileExistsResult
    {
        Undefined,
        Cancel,
        Skip,
        Overwrite,
        SkipAll,
        OverwriteAll,
        RenameAutomagic,
        RenameAutomagicAll,
    }
}
