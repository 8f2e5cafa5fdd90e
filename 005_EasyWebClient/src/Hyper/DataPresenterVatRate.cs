/*
 * Formats a VAT rate as a percent string: whole values plain, fractional ones with a fixed number
 * of decimals, and nulls as zero or blank.
 */
namespace EasyWeb.Client.Hyper
{
	using Zenrilin.Data;
	using Hyperion;
	using Hyperion.Schema;
	using System;

	public class DataPresenterVatRate : DataPresenterBase
	{
		private int _Precision;
        private String _FormatString;
		
		public bool NullAsZero { get; set; }


		public int Precision
		{
			get { return _Precision; }
			set
			{
				_Precision = Math.Max( 0, value );
				// Rebuilds the pattern on each change, so Precision 2 gives {0:0.00} %; negative
				// values are clamped to 0.
				_FormatString = String.Format( "{{0:0.{0}}} %", new string( '0', _Precision ) );
			}
		}


		private readonly DataPresenterProperties _Properties = new DataPresenterProperties()
			      {
			          Align = FieldAlign.Right,
			      };


		public DataPresenterVatRate()
		{
			NullAsZero = true;
			Precision = 1;
		}


		public override IDataPresenterProperties GetProperties()
		{
			return _Properties;
		}


		public override string GetText( Object aData )
		{
			var lValue = DataUtils.ConvertNullable<Decimal>( aData );
			if( lValue == null )
			{
				if( this.NullAsZero )
				    lValue = 0M;
				else 
					return "";
			}
			// Whole rates skip the pattern, so 20M shows as 20 % whatever Precision is.
			if( lValue == decimal.Truncate( (decimal)lValue ) )
            {
				return String.Format("{0} %", lValue);
            }
            else
			    return String.Format( _FormatString, lValue );
		}
	}
}
