using System.ComponentModel;

namespace Hyperion.Schema
{
	/// <summary>
	/// A field whose editor may be told whether it allows no value (the editor parameter
	/// "Nullable"; until it is set the editor keeps its own default, which allows it).
	/// </summary>
	public abstract class FieldEditNullableBase : FieldEditBase
	{
		private bool _Nullable = true;

		[Category( "Behaviour" )]
		public bool Nullable
		{
			get { return _Nullable; }
			set
			{
				_Nullable = value;
				SetEditParam( "Nullable", _Nullable );
			}
		}
	}
}
