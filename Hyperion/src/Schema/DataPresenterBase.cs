using System;
using System.Windows.Media;
using Zenrilin.Data;

namespace Hyperion.Schema
{
	/// <summary>
	/// Turns the value of a field into the text (and background colour) of a cell of a data view.
	/// </summary>
	public abstract class DataPresenterBase
	{
		private static readonly DataPresenterProperties _DefaultProperties = new DataPresenterProperties { Align = FieldAlign.Left };

		/// <summary>
		/// The text of the value; null and DBNull give an empty text.
		/// </summary>
		public virtual string GetText( object aData )
		{
			return aData.IsNull() ? string.Empty : Convert.ToString( aData );
		}

		/// <summary>
		/// The cell properties; left aligned unless a presenter says otherwise.
		/// </summary>
		public virtual IDataPresenterProperties GetProperties()
		{
			return _DefaultProperties;
		}

		/// <summary>
		/// The background colour of the value's cell; null keeps the view's colour.
		/// </summary>
		public Color? GetBackgroundColor( object aData )
		{
			return DoGetBackgroundColor( aData );
		}

		protected virtual Color? DoGetBackgroundColor( object aData )
		{
			return null;
		}
	}
}
