using System.Data;

namespace Centaur.Data
{
  /// <summary>
  /// 
  /// Purpose is filter to filter out some values of data reader
  /// 
  /// </summary>
  public class DataReaderWrapperFiltered : DataReaderWrapperBase, IDataReaderFilter
  {
    #region Construction and destruction

    /// <summary>
    /// Rows pass through unchanged until something subscribes to DataReaderFilterRow.
    /// </summary>
    public DataReaderWrapperFiltered(IDataReader aWrappedReader)
      : base(aWrappedReader)
    {
    }
    #endregion

    #region Focus object things    
    public event DataReaderFilterRowHandler DataReaderFilterRow;
    #endregion


    #region Read method which can skip specific data row(s)
    /// <summary>
    /// Advances the data reader to the next result, when reading the results of batch SQL statements.
    /// </summary>
    /// <remarks>
    /// <para>
    /// By default, the data reader is positioned on the first result. Therefore, you must call the read 
    /// method to begin accessing any data.
    /// </para>
    /// </remarks>
    /// <returns><b>true</b> if there are more rows; otherwise, <b>false</b>.</returns>
    public override bool Read()
    {
      if (DataReaderFilterRow != null)
      {
        bool lRowToSkip = false;
        // Rows are skipped only while a handler sets Handled and leaves Visible false. Unhandled
        // rows are always returned. One args object is reused and reset for each row.
        do
        {
          if (_FilterArgs == null)
            _FilterArgs = new DataReaderFilterRowEventArgs(_WrappedReader);
          else
            _FilterArgs.Reset();
          if (_WrappedReader.Read())
          {
            DataReaderFilterRow(_FilterArgs);
            lRowToSkip = (_FilterArgs.Handled && (!_FilterArgs.Visible));
          }
          else
          {
            // The end of the wrapped reader ends the skip loop at once.
            return false;
          }

        } while (lRowToSkip);

        return true;
      }
      else
      {
        return _WrappedReader.Read();
      }
    }

    private DataReaderFilterRowEventArgs _FilterArgs = null;
    #endregion
  }
}
