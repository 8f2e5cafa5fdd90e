using EasyWeb.Interfaces.Configuration.CustomFields;

namespace EasyWeb.Client.Components.CustomFields
{
	/// <summary>
	/// Int
	/// </summary>
	public sealed class FieldConfigInt : FieldConfigIntBase
	{
		/// <summary>
		/// Ctor
		/// </summary>
		/// <param name="fieldNameBase">Field name base</param>
		/// <param name="defaultCaption">Default caption</param>
		public FieldConfigInt(string fieldNameBase, string defaultCaption)
		{
			// Both values are stored before any properties are used, so captions and field names
			// are ready for the base class.
			FieldNameBase = fieldNameBase;
			DefaultCaption = defaultCaption;
		}
	}
}
