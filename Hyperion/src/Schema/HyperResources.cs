using System;
using System.Collections.Generic;
using System.Windows;

namespace Hyperion.Schema
{
	/// <summary>
	/// A plug-in's resource dictionary (images, styles) for Hyperion forms. Its public classes with a
	/// parameterless constructor are noted by <see cref="HyperRegister.RegisterAssembly"/>; they are
	/// created on the first lookup of a global resource and searched in the order of registration.
	/// </summary>
	public class HyperResources : ResourceDictionary
	{
		private static readonly object _Lock = new object();
		private static readonly List<ResourceDictionary> _Global = new List<ResourceDictionary>();
		private static readonly HashSet<Type> _Created = new HashSet<Type>();

		/// <summary>
		/// The resource of the key in the global resources, or null.
		/// </summary>
		internal static object FindGlobal( string aKey )
		{
			ResourceDictionary[] dictionaries;
			lock( _Lock )
			{
				foreach( var type in HyperRegister.GetResourceTypes() )
				{
					if( _Created.Add( type ) )
						_Global.Add( (ResourceDictionary)Activator.CreateInstance( type ) );
				}
				dictionaries = _Global.ToArray();
			}

			foreach( var dictionary in dictionaries )
			{
				// The indexer also searches the merged dictionaries; a missing key gives null.
				object value = dictionary[ aKey ];
				if( value != null )
					return value;
			}
			return null;
		}
	}
}
