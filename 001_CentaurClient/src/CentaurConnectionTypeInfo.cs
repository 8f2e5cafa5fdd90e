/*
 * Pairs a transport with the type code it is registered under, so a provider can look the
 * transport up by the code in 'connection_type'.
 */
using System.ComponentModel;

namespace Centaur.Client;

[ToolboxItem(false)]
[DesignerCategory("code")]
[DesignTimeVisible(false)]
public class CentaurConnectionTypeInfo : Component
{
	private ICentaurConnectionType _ConnectionType;

	private string _ConnectionTypeCode = "";

	public CentaurConnectionTypeInfo(IContainer container)
	{
		container.Add(this);
	}

	public CentaurConnectionTypeInfo()
	{
	}

	public CentaurConnectionTypeInfo(ICentaurConnectionType aConnectionType, string aConnectionTypeCode)
	{
		_ConnectionType = aConnectionType;
		_ConnectionTypeCode = aConnectionTypeCode;
	}

	[Category("Centaur")]
	[RefreshProperties(RefreshProperties.All)]
	public ICentaurConnectionType ConnectionType
	{
		get
		{
			return _ConnectionType;
		}
		// The transport's own code is filled in only when no code is set yet, so an explicit code
		// such as "asmx" on the SOAP transport survives assigning the type.
		set
		{
			_ConnectionType = value;
			if (_ConnectionTypeCode == "" && _ConnectionType != null)
			{
				_ConnectionTypeCode = _ConnectionType.GetConnectionTypeCode();
			}
		}
	}

	[Category("Centaur")]
	public string ConnectionTypeName
	{
		get
		{
			if (_ConnectionType != null)
			{
				return _ConnectionType.GetConnectionTypeName();
			}
			return "";
		}
	}

	/// <summary>
	/// Always reports the transport's own code, even when ConnectionTypeCode was set to something
	/// else.
	/// </summary>
	[Category("Centaur")]
	public string ConnectionTypeCodeDefault
	{
		get
		{
			if (_ConnectionType != null)
			{
				return _ConnectionType.GetConnectionTypeCode();
			}
			return "";
		}
	}

	[DefaultValue("")]
	[Category("Centaur")]
	public string ConnectionTypeCode
	{
		get
		{
			return _ConnectionTypeCode;
		}
		set
		{
			_ConnectionTypeCode = value;
		}
	}
}
