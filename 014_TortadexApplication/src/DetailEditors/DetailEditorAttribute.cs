/*
 * Marks a class as the detail editor for a named data class, and holds its key fields, its call
 * type and a display name. The display name is given either as plain text or as a resource key
 * that is looked up through a type's resource manager. Constructors with fewer arguments chain to
 * these two forms. They default the key fields to an empty array, and when only a class name is
 * given they reuse it as the display name.
 */
using System;
using System.Text;
using Tortadex;

namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// DetailEditor basic declarative atribute
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class DetailEditorAttribute : Attribute
	{
		public DetailEditorAttribute(string aDataClassName, string aDisplayName, string[] aKeyFields)
		{
			DataClassName = aDataClassName;
			_DisplayName = aDisplayName;
			KeyFields = aKeyFields;
		}

		public DetailEditorAttribute(string aDataClassName, Type type, string value, string[] aKeyFields)
		{
			DataClassName = aDataClassName;
			_Type = type;
			_Value = value;
			KeyFields = aKeyFields;
		}

		public DetailEditorAttribute(string aDataClassName, string aDisplayName, string aKeyField)
			: this(aDataClassName, aDisplayName, new string[] { aKeyField })
		{
		}

		public DetailEditorAttribute(string aDataClassName, Type type, string value, string aKeyField)
			: this(aDataClassName, type, value, new string[] { aKeyField })
		{
		}


		public DetailEditorAttribute(string aDataClassName, string aDisplayName)
			: this(aDataClassName, aDisplayName, new string[] { })
		{
		}

		public DetailEditorAttribute(string aDataClassName, Type type, string value)
			: this(aDataClassName, type, value, new string[] { })
		{
		}

		public DetailEditorAttribute(string aDataClassName)
			: this(aDataClassName, aDataClassName)
		{
		}

		/// <summary>
		/// Name of data class, which is maintained by DetailEditor 
		/// </summary>
		public string DataClassName { get; set; }

		/// <summary>
		/// Name, displayed in user inetface
		/// </summary>
		public string InfoName { get { return DisplayNameFromResource.Value; } }

		/// <summary>
		/// The getter calls GetDisplayNameFromResource on every read, so each InfoName access runs
		/// the lookup below again.
		/// </summary>
		private Lazy<string> DisplayNameFromResource { get { return this.GetDisplayNameFromResource(); } }
		private Lazy<string> GetDisplayNameFromResource()
		{
			// A non-empty plain display name takes priority over a resource key. When neither is
			// present, InfoName returns an empty string.
			if (!string.IsNullOrEmpty(_DisplayName))
			{
				return new Lazy<string>(() => _DisplayName);
			}

			if (_Type != null)
			{
				var rm = ResourceStringConverterResourceManagers.Get(_Type);
				// GetString without an explicit culture uses the thread's current UI culture, and
				// it is resolved here immediately rather than inside the Lazy.
				var translatedValue = rm.GetString(_Value);
				return new Lazy<string>(() => translatedValue);
			}

			return new Lazy<string>(() => "");
		}

		/// <summary>
		/// Array with key fields
		/// </summary>
		public string[] KeyFields { get; set; }

		/// <summary>
		/// The default is a form class. DetailEditorInfo invokes a static DetailEditorExecute
		/// method instead when this is set to StaticMethod.
		/// </summary>
		private DetailEditorCallType _CallType = DetailEditorCallType.DetailEditorFormClass;
		/// <summary>
		/// Detail editor execute method
		/// </summary>
		public DetailEditorCallType CallType
		{
			get { return _CallType; }
			set { _CallType = value; }
		}

		private readonly string _DisplayName;
		private readonly Type _Type;
		private readonly string _Value;
	}
}
