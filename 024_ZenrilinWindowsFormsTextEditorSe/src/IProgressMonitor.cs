namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	/// <summary>
	/// Receives the progress of a long search or replace.
	/// </summary>
	public interface IProgressMonitor
	{
		/// <summary>
		/// Starts a task of <paramref name="totalWork"/> units.
		/// </summary>
		void BeginTask(string name, int totalWork);

		/// <summary>
		/// Units done so far.
		/// </summary>
		int WorkDone { get; set; }

		/// <summary>
		/// Ends the task.
		/// </summary>
		void Done();
	}
}
