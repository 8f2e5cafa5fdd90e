/*
 * Holds a module name and the connection its calls should use; both connection classes create one
 * named "system" that points back at themselves.
 */
using System.ComponentModel;

namespace Centaur.Client;

[ToolboxItem(true)]
[DesignerCategory("code")]
public class CentaurModuleProvider : Component
{
	private string _ModuleName;

	private ICentaurConnection _Connection;

	public CentaurModuleProvider(IContainer container)
	{
		container.Add(this);
		CodeInit();
	}

	public CentaurModuleProvider()
	{
		CodeInit();
	}

	/// <summary>
	/// CodeInit resets the name to empty, so the name must be assigned after it.
	/// </summary>
	public CentaurModuleProvider(string aModuleName)
	{
		CodeInit();
		_ModuleName = aModuleName;
	}

	private void CodeInit()
	{
		_ModuleName = string.Empty;
		_Connection = null;
	}

	[DefaultValue("")]
	[Category("Centaur")]
	public string ModuleName
	{
		get
		{
			return _ModuleName;
		}
		set
		{
			_ModuleName = value;
		}
	}

	[Category("Centaur")]
	[DefaultValue(null)]
	public ICentaurConnection Connection
	{
		get
		{
			return _Connection;
		}
		set
		{
			_Connection = value;
		}
	}
}
