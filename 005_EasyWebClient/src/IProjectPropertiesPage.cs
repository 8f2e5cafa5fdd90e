using Zenrilin.Windows.Forms;
using EasyWeb.Client.Components;

namespace EasyWeb.Client
{
	//hook rozhraní
	public interface IProjectPropertiesPage : IItemComplexDataMember
	{
		/// <summary>
		/// Complex data files the page reads and writes.
		/// </summary>
		string[] DataFileNames { get; }
		string PageTreePath { get; }
		string PageName { get; }
		int PosIndex { get; }
		/// <summary>
		/// Null means valid; any text is the validation error to show.
		/// </summary>
		string ValidationMessage { get; }//zde se bude validovat, pokud je null, je validní, jinak obsahuje text chyby
	}
}
