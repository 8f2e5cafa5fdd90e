/*
 * Progress kinds: upload, download or a normal action; Upload is zero.
 */
namespace EasyWeb.Client.Tools.ProgressInfo
{
    public enum ProgressInfoType
    {
        Upload
        ,Download
        ,NormalAction
    }
}
