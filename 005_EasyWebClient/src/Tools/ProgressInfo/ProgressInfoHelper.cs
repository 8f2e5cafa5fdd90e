/*
 * Three public factories pass a progress type to Create, which builds a new FormProgressInfo, sets
 * that type on it and returns it as IProgressInfo, so every call gives a fresh progress window.
 */
namespace EasyWeb.Client.Tools.ProgressInfo
{
    /// <summary>
    /// Creates the progress window (FormProgressInfo) set up for a kind of action.
    /// </summary>
    public static class ProgressInfoHelper
    {
        public static IProgressInfo CreateProgressInfo()
        {
            return Create(ProgressInfoType.NormalAction);
        }

        public static IProgressInfo CreateProgressInfoUpload()
        {
            return Create(ProgressInfoType.Upload);
        }

        public static IProgressInfo CreateProgressInfoDownload()
        {
            return Create(ProgressInfoType.Download);
        }

        private static IProgressInfo Create(ProgressInfoType aProgressType)
        {
            // No window is cached or reused.
            var form = new FormProgressInfo();
            form.SetProgressType(aProgressType);
            return form;
        }
    }
}
