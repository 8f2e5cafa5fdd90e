using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Tortadex.Application;

namespace Hyperion
{
	/// <summary>
	/// The registry of a plug-in's Hyperion objects. <see cref="RegisterAssembly"/> collects the
	/// [HyperDataClass] and [HyperDataSourceCached] classes of an assembly as singletons under
	/// "module:Name", creates its [HyperAction] actions and adds them to the application's actions,
	/// and notes its <see cref="Schema.HyperResources"/> classes for the global resources. A singleton
	/// is created on its first lookup and then kept.
	/// </summary>
	public static class HyperRegister
	{
		private static readonly object _Lock = new object();
		private static readonly Dictionary<string, Type> _SingletonTypes = new Dictionary<string, Type>( StringComparer.OrdinalIgnoreCase );
		private static readonly Dictionary<string, object> _Singletons = new Dictionary<string, object>( StringComparer.OrdinalIgnoreCase );
		private static readonly Dictionary<string, string> _SingletonModules = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
		private static readonly List<HyperActionBase> _Actions = new List<HyperActionBase>();
		private static readonly List<Type> _ResourceTypes = new List<Type>();
		private static readonly HashSet<Assembly> _Assemblies = new HashSet<Assembly>();

		private const string cDataClassSuffix = "DataClass";

		/// <summary>
		/// Registers the Hyperion objects of the assembly for the Hyperion module (the server module
		/// their identifiers start with, e.g. "ew_system"). An assembly is registered once; a second
		/// call does nothing. An identifier already registered by another class throws.
		/// </summary>
		public static void RegisterAssembly( Assembly aAssembly, string aHyperModuleName )
		{
			if( aAssembly == null )
				throw new ArgumentNullException( "aAssembly" );
			if( string.IsNullOrEmpty( aHyperModuleName ) )
				throw new ArgumentNullException( "aHyperModuleName" );

			var actions = new List<HyperActionBase>();
			lock( _Lock )
			{
				if( !_Assemblies.Add( aAssembly ) )
					return;

				foreach( var type in GetLoadableTypes( aAssembly ) )
				{
					if( !type.IsClass || type.IsAbstract || !type.IsPublic )
						continue;

					if( type.IsDefined( typeof( HyperDataClassAttribute ), false ) )
					{
						string name = type.Name.EndsWith( cDataClassSuffix, StringComparison.Ordinal ) && type.Name.Length > cDataClassSuffix.Length
							? type.Name.Substring( 0, type.Name.Length - cDataClassSuffix.Length )
							: type.Name;
						RegisterSingletonType( aHyperModuleName + ":" + name, type, aHyperModuleName );
					}
					else if( type.IsDefined( typeof( HyperDataSourceCachedAttribute ), false ) )
					{
						RegisterSingletonType( aHyperModuleName + ":" + type.Name, type, aHyperModuleName );
					}
					else if( type.IsDefined( typeof( HyperActionAttribute ), false ) )
					{
						if( !typeof( HyperActionBase ).IsAssignableFrom( type ) )
							throw new HyperionException( string.Format( "Hyper action '{0}' must derive from HyperActionBase!", type.FullName ) );
						var action = (HyperActionBase)Activator.CreateInstance( type );
						( (IHyperRegistered)action ).SetRegistration( type.FullName, aHyperModuleName );
						action.SetPluginModuleName( aAssembly.GetName().Name );
						actions.Add( action );
						_Actions.Add( action );
					}
				}

				RegisterResourceTypes( aAssembly );
			}

			if( actions.Count > 0 )
				TortadexApplication.Actions.RegisterActions( actions.Cast<IPluginActionBase>().ToArray() );
		}

		private static void RegisterSingletonType( string aIdentifier, Type aType, string aHyperModuleName )
		{
			Type registered;
			if( _SingletonTypes.TryGetValue( aIdentifier, out registered ) && registered != aType )
				throw new HyperionException( string.Format( "Can't register '{0}' as '{1}', it is already registered for '{2}'!", aType.FullName, aIdentifier, registered.FullName ) );
			_SingletonTypes[ aIdentifier ] = aType;
			_SingletonModules[ aIdentifier ] = aHyperModuleName;
		}

		/// <summary>
		/// The resource classes are WPF resource dictionaries: they are only noted here (by name, so
		/// that no WPF type is loaded) and created when a global resource is first looked up.
		/// </summary>
		private static void RegisterResourceTypes( Assembly aAssembly )
		{
			foreach( var type in GetLoadableTypes( aAssembly ) )
			{
				if( !type.IsClass || type.IsAbstract || !type.IsPublic )
					continue;
				try
				{
					if( IsDerivedFrom( type, typeof( HyperRegister ).Namespace + ".Schema.HyperResources" ) && type.GetConstructor( Type.EmptyTypes ) != null )
						_ResourceTypes.Add( type );
				}
				catch( Exception ex )
				{
					// A base class in an assembly this runtime has not (PresentationFramework under Mono).
					Logger.Write( LogLevel.Warning, string.Format( "Hyperion: can't read the base classes of '{0}'.", type.FullName ), ex );
				}
			}
		}

		private static bool IsDerivedFrom( Type aType, string aBaseTypeFullName )
		{
			for( var type = aType.BaseType; type != null; type = type.BaseType )
			{
				if( type.FullName == aBaseTypeFullName )
					return true;
			}
			return false;
		}

		/// <summary>
		/// The public types of the assembly that this runtime can load; the others (their base class
		/// is in an assembly that is missing here) are left out.
		/// </summary>
		private static IEnumerable<Type> GetLoadableTypes( Assembly aAssembly )
		{
			try
			{
				return aAssembly.GetTypes();
			}
			catch( ReflectionTypeLoadException ex )
			{
				return ex.Types.Where( t => t != null );
			}
		}

		/// <summary>
		/// The resource classes of the registered assemblies, in the order of registration.
		/// </summary>
		internal static Type[] GetResourceTypes()
		{
			lock( _Lock )
				return _ResourceTypes.ToArray();
		}

		/// <summary>
		/// The actions of the registered assemblies.
		/// </summary>
		public static HyperActionBase[] GetActions()
		{
			lock( _Lock )
				return _Actions.ToArray();
		}

		/// <summary>
		/// The singleton registered under the identifier if it is of the type, else null. It is
		/// created on the first lookup.
		/// </summary>
		public static object FindHyperSingletonObject( Type aType, string aIdentifier )
		{
			if( string.IsNullOrEmpty( aIdentifier ) )
				return null;

			object instance;
			Type type;
			string hyperModuleName;
			lock( _Lock )
			{
				if( _Singletons.TryGetValue( aIdentifier, out instance ) )
					return aType == null || aType.IsInstanceOfType( instance ) ? instance : null;
				if( !_SingletonTypes.TryGetValue( aIdentifier, out type ) )
					return null;
				if( aType != null && !aType.IsAssignableFrom( type ) )
					return null;
				hyperModuleName = _SingletonModules[ aIdentifier ];
			}

			// Created outside the lock: a constructor may look up other singletons (a data source its
			// data class). When two threads race, the first one stored wins.
			instance = Activator.CreateInstance( type );
			var registered = instance as IHyperRegistered;
			if( registered != null )
				registered.SetRegistration( aIdentifier, hyperModuleName );

			lock( _Lock )
			{
				object existing;
				if( _Singletons.TryGetValue( aIdentifier, out existing ) )
					return existing;
				_Singletons[ aIdentifier ] = instance;
			}
			return instance;
		}

		public static T FindHyperSingletonObject<T>( string aIdentifier ) where T : class
		{
			return FindHyperSingletonObject( typeof( T ), aIdentifier ) as T;
		}

		/// <summary>
		/// The table as an <see cref="IDataTableSource"/>; null for no table.
		/// </summary>
		public static IDataTableSource CreateDataTableWrapper( DataTable aDataTable )
		{
			return aDataTable == null ? null : new DataTableSource( aDataTable );
		}
	}
}
