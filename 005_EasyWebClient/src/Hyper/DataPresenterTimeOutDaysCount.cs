/*
 * Shows a date as the signed number of days from today, colours the cell by the same distance, and
 * right-aligns it unless Align is set.
 */
namespace EasyWeb.Client.Hyper
{
	using Hyperion;
	using Hyperion.Schema;
	using System;
	using System.Windows.Media;

	public class DataPresenterTimeOutDaysCount : DataPresenterBase
	{
		protected override Nullable<Color> DoGetBackgroundColor( object aData )
		{
			return DateTimePeriodColorHelper.GetTimeOutColorByDateTimeDefault( aData );
		}


		public override string GetText( Object aData )
		{
			if( aData is DateTime )
			{
				var lDate = ((DateTime) aData).Date;
				// Both dates are midnights, so TotalDays is whole: a date three days ahead gives
				// 3, yesterday gives -1.
				var lDays = Convert.ToInt32( Math.Floor( lDate.Subtract( DateTime.Now.Date ).TotalDays ) );
				return string.Format( "{0}", lDays );
			}
			return string.Empty;
		}


		public Nullable<FieldAlign> Align { get; set; }


		public override IDataPresenterProperties GetProperties()
		{
			return new DataPresenterProperties()
				   {
					   Align = ( Align == null ) ? FieldAlign.Right : (FieldAlign)Align,
				   };
		}
	}
}
