namespace EasyWeb.Client.Tools.ProgressInfo
{
    /// <summary>
    /// One action of a multi-action progress (IProgressInfo.SetMultiActions): its name, shown while it
    /// runs, and its size, the maximum of its progress bar.
    /// </summary>
    public abstract class ProgressInfoItem
    {
        public abstract string ActionName { get; }

        public int Size { get; set; }
    }
}
