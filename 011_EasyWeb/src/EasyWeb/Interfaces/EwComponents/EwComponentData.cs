/*
 * Represents one page component as an XML element, with typed properties that mirror its
 * attributes. Setting DataAsString parses the XML and copies attributes into fields.
 * GetDataAsString writes the fields back onto the same element and returns its text, so other
 * attributes and child content are kept. A component with no container identifier counts as
 * inplace: it carries width and height but not position or enabled. If parsing fails, the text is
 * returned unchanged on output and LoadError holds the exception text.
 */
namespace EasyWeb.Interfaces.EwComponents
{
	using System;
	using System.Xml.Linq;
	using EasyWeb.Interfaces.Properties;
	using Zenrilin.Xml;



	public class EwComponentData
	{

		#region Privates
		public const string cComponenetElementName = "EwComponent";
		public const string cDefaultWidht = "200px";
		public const string cDefaultHeight = "100px";

		private EwComponentFloat _Float;
		private int _Position;
		private string _LoadError;
		/// <summary>
		/// Each instance starts with a fresh Guid, so a component loaded without a Guid attribute
		/// still has a distinct key.
		/// </summary>
		private Guid _Guid = Guid.NewGuid();
		private bool _Enabled = true;
		private string _ComponentType = string.Empty;
		private string _Name = string.Empty;
		private string _ContainerIdentifier = string.Empty;
		private string _InplaceWidth = cDefaultWidht;
		private string _InplaceHeight = cDefaultHeight;
		/// <summary>
		/// An empty element by default lets a new instance be written out before any data is set.
		/// </summary>
		private XElement _XData = new XElement(cComponenetElementName);
		private bool _LoadedSucessfully = true;
		#endregion



		#region Constructors

		public EwComponentData()
		{
		}

		public EwComponentData(string aDataAsString)
		{
			this.DataAsString = aDataAsString;
		}

		#endregion



		#region Properties - Public

		public Guid Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}


		public Boolean Enabled
		{
			get { return _Enabled; }
			set { _Enabled = value; }
		}

		/// <summary>
		/// Component type (for example: Text)
		/// </summary>
		public string ComponentType
		{
			get { return _ComponentType; }
			set { _ComponentType = value; }
		}


		/// <summary>
		/// Component name
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string ContainerIdentifier
		{
			get { return _ContainerIdentifier; }
			set { _ContainerIdentifier = value; }
		}

		/// <summary>
		/// Inplace when ContainerIdentifier is null or empty.
		/// </summary>
		public bool IsInplaceComponent
		{
			get { return string.IsNullOrEmpty(this.ContainerIdentifier); }
		}

		public string InplaceWidth
		{
			get { return _InplaceWidth; }
			set { _InplaceWidth = value; }
		}

		public string InplaceHeight
		{
			get { return _InplaceHeight; }
			set { _InplaceHeight = value; }
		}


		public EwComponentFloat Float
		{
			get { return _Float; }
			set { _Float = value; }
		}

		public int Position
		{
			get { return _Position; }
			set { _Position = value; }
		}


		/// <summary>
		/// Real all data of component
		/// </summary>
		public XElement XData
		{
			get { return _XData; }
		}


		/// <summary>
		/// Updates _XData in place, and passing null to SetAttributeValue removes that attribute.
		/// aInplace affects only the Guid attribute, which is dropped when it is true.
		/// </summary>
		public string GetDataAsString(Boolean aInplace)
		{
			if (this.LoadedSucessfully)
			{
				_XData.SetAttributeValue("Name", Name);
				_XData.SetAttributeValue("ComponentType", ComponentType);

				// None removes the attribute instead of writing an empty value.
				if (Float != EwComponentFloat.None)
				{
					_XData.SetAttributeValue("Float", EwComponentFloatUtils.FloatToString(Float));
				}
				else
				{
					_XData.SetAttributeValue("Float", null);
				}

				if (!IsInplaceComponent)
				{
					_XData.SetAttributeValue("ContainerIdentifier", ContainerIdentifier);
				}
				else
				{
					_XData.SetAttributeValue("ContainerIdentifier", null);
				}

				if (!IsInplaceComponent)
				{
					_XData.SetAttributeValue("Position", Position);
					_XData.SetAttributeValue("Enabled", Enabled ? "True" : "False");
				}
				else
				{
					_XData.SetAttributeValue("Position", null);
					_XData.SetAttributeValue("Enabled", null);
				}

				if (!aInplace)
				{
					_XData.SetAttributeValue("Guid", Guid.ToString());
				}
				else
				{
					_XData.SetAttributeValue("Guid", null);
				}
				if (IsInplaceComponent)
				{
					if (!string.IsNullOrEmpty(_InplaceWidth))
					{
						_XData.SetAttributeValue("Width", _InplaceWidth);
					}
					else
					{
						_XData.SetAttributeValue("Width", null);
					}
					if (!string.IsNullOrEmpty(_InplaceHeight))
					{
						_XData.SetAttributeValue("Height", _InplaceHeight);
					}
					else
					{
						_XData.SetAttributeValue("Height", null);
					}
				}
				else
				{
					_XData.SetAttributeValue("Width", null);
					_XData.SetAttributeValue("Height", null);
				}
				return _XData.ToString();
			}
			else
			{
				// After a failed load, the text that was set is returned as given, without the
				// current property values.
				return OriginalDataAsString;
			}
		}


		public string DataAsString
		{
			get { return GetDataAsString(false); }
			set
			{
				// The flag stays false unless every step below completes; any exception leaves it
				// false.
				OriginalDataAsString = value;
				_LoadedSucessfully = false;
				try
				{
					_XData = XElement.Parse(value);

					_Name = _XData.GetAttribute("Name", false);
					_ComponentType = _XData.GetAttribute("ComponentType", false);
					_Float = EwComponentFloatUtils.StringToFloat(_XData.GetAttribute("Float", false));
					_ContainerIdentifier = _XData.GetAttribute("ContainerIdentifier", false);

					try
					{
						// A value that Convert.ToInt32 rejects gives position 0.
						_Position = Convert.ToInt32(_XData.GetAttribute("Position", false));
					}
					catch
					{
						_Position = 0;
					}
					try
					{
						// Only the text "false", in any case, disables the component; any other
						// value, such as "no", leaves it enabled.
						_Enabled = StringComparer.OrdinalIgnoreCase.Compare(_XData.GetAttribute("Enabled", false), "false") != 0;
					}
					catch
					{
						_Enabled = true;
					}

					// Container components ignore stored sizes and take the defaults. An inplace
					// component with Width="" also falls back, to "200px".
					if (IsInplaceComponent)
					{
						_InplaceWidth = _XData.GetAttribute("Width", false);
						_InplaceHeight = _XData.GetAttribute("Height", false);
					}
					else
					{
						_InplaceWidth = cDefaultWidht;
						_InplaceHeight = cDefaultHeight;
					}
					if (string.IsNullOrEmpty(_InplaceWidth))
					{
						_InplaceWidth = cDefaultWidht;
					}
					if (string.IsNullOrEmpty(_InplaceHeight))
					{
						_InplaceHeight = cDefaultHeight;
					}

					// Without a Guid attribute, the instance keeps its current Guid.
					string lGuid = _XData.GetAttribute("Guid", false);
					if (!string.IsNullOrEmpty(lGuid))
					{
						_Guid = new Guid(lGuid);
					}
					_LoadedSucessfully = true;

				}
				catch (Exception ex)
				{
					_LoadError = ex.ToString();
					// A new Guid is issued on failure. Fields assigned before the failing step
					// keep their new values.
					_Guid = Guid.NewGuid();
				}
			}
		}

		public string OriginalDataAsString { get; protected set; }

		public string LoadError
		{
			get { return _LoadError; }
			set { _LoadError = value; }
		}

		public bool LoadedSucessfully
		{
			get { return _LoadedSucessfully; }
		}

		#endregion

	}
}
