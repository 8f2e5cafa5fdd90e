namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	/// <summary>
	/// A progress monitor that shows nothing: it only keeps what it was told.
	/// </summary>
	public class DummyProgressMonitor : IProgressMonitor
	{
		public string TaskName { get; private set; }

		public int TotalWork { get; private set; }

		public int WorkDone { get; set; }

		public bool IsDone { get; private set; }

		public void BeginTask(string name, int totalWork)
		{
			TaskName = name;
			TotalWork = totalWork;
			WorkDone = 0;
			IsDone = false;
		}

		public void Done()
		{
			IsDone = true;
		}
	}
}
