/*
 * Grid view that ignores row mouse-enter and replaces incremental search. When the typed text
 * matches no row and ends in C or c, it also tries the text plus "h" and remembers the trailing C
 * between keystrokes. A following H or h is then absorbed instead of restarting the search.
 */
namespace EasyWeb.Client.Components
{
	using System.Linq;
	using DevExpress.XtraGrid.Views.Grid;
	using DevExpress.XtraGrid.Views.Base;
	using DevExpress.Data;
	using System.Windows.Forms;


	public class GridViewCustom : GridView
    {
        private char? _IncrementalSearchLastC = null;

        public GridViewCustom()
			: base()
		{
		}

		public GridViewCustom(DevExpress.XtraGrid.GridControl ownerGrid)
			: base(ownerGrid)
		{
			
		}
		#region Override Methods

        /// <summary>
        /// Empty override, so the base mouse-enter behaviour for rows never runs.
        /// </summary>
        protected override void OnRowMouseEnter(int rowHandle)
        {
            //do noting!
        }

		protected override bool DoIncrementalSearch(string text)
		{
            // Unchanged text is reported as not handled.
            if (text == IncrementalText)
                return false;

			if (text != "")
			{
                // Searches from the focused row in the focused column; int.MinValue means no
                // match.
                int findRow = FindRow(new FindRowArgs(FocusedRowHandle, this.FocusedColumn, text, true), (arguments) => {});
                
				if (findRow == int.MinValue)
				{ // no row found
                  //Для буквы C,c нужно искать также H, h
                   char lastC = text.LastOrDefault();
                    if (( lastC == 'C' || lastC=='c'))
                    {
                        // Example: with no row starting "c" but one starting "ch", typing "c"
                        // focuses the "ch" row. If "ch" also fails, the method returns before the
                        // C is remembered.
                        findRow = FindRow(new FindRowArgs(FocusedRowHandle, this.FocusedColumn, text + "h", true), (arguments) => { });
                        if (findRow == int.MinValue)
                        {
                            return true;
                        }
                        FocusedRowHandle = findRow;
                    }
                    if (lastC == 'H' || lastC == 'h')
                    {
                        // H or h right after a remembered C is consumed without moving focus, and
                        // the memory is cleared.
                        if (_IncrementalSearchLastC == 'C' || _IncrementalSearchLastC == 'c')
                        {
                        _IncrementalSearchLastC = null;
                        return true;

                        }
                        
                        
                    }

                    if (lastC == 'C' || lastC == 'c')
                    {
                        _IncrementalSearchLastC = lastC;
                        // IncrementalText keeps the text ending in C, not the "h" variant that was
                        // actually found.
                        IncrementalText = text;
						
                    } else
                    {
                        _IncrementalSearchLastC = null;
                    }
                    return true;
				}

				SetState(10);
				IncrementalText = text;

				FocusedRowHandle = findRow;
				SelectFocusedRowCore();

				SetState(10);
				IncrementalText = text;
			}

		    // Reached for empty text and after a successful match, resetting the grid cursor.
		    GridControl.Cursor = Cursors.Default;

		    return true;
		}

		#endregion
    }
}
