using System;

namespace Hyperion
{
	/// <summary>
	/// Marks a menu action (a <see cref="HyperActionBase"/>) that <see cref="HyperRegister.RegisterAssembly"/>
	/// creates and adds to the application's actions.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false, Inherited = false )]
	public sealed class HyperActionAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a data class (an <see cref="IDataClass"/>); it is registered as the singleton
	/// "module:Name", the class name without its "DataClass" ending (EwSysItemDataClass in module
	/// ew_system is "ew_system:EwSysItem").
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false, Inherited = false )]
	public sealed class HyperDataClassAttribute : Attribute
	{
	}

	/// <summary>
	/// Marks a cached data source (an <see cref="IDataSourceCached"/>); it is registered as the
	/// singleton "module:ClassName" (EwSysItemSelectData in module ew_system is
	/// "ew_system:EwSysItemSelectData").
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple = false, Inherited = false )]
	public sealed class HyperDataSourceCachedAttribute : Attribute
	{
	}
}
