namespace Hyperion.Schema
{
	/// <summary>
	/// How a data presenter wants its cells shown.
	/// </summary>
	public interface IDataPresenterProperties
	{
		FieldAlign Align { get; }
	}

	public class DataPresenterProperties : IDataPresenterProperties
	{
		public FieldAlign Align { get; set; }
	}
}
