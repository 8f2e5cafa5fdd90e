using DevExpress.Data;
using Hyperion.Schema;

namespace Hyperion.WinFormsImpl
{
	/// <summary>
	/// Hyperion schema values for the DevExpress controls.
	/// </summary>
	public static class DevExpressHelper
	{
		public static ColumnSortOrder ConvertSortToDevExpress( FieldSortOrder aSortOrder )
		{
			switch( aSortOrder )
			{
				case FieldSortOrder.Ascending:
					return ColumnSortOrder.Ascending;
				case FieldSortOrder.Descending:
					return ColumnSortOrder.Descending;
				// Any other value gives None rather than throwing, so the column is left unsorted.
				default:
					return ColumnSortOrder.None;
			}
		}
	}
}
