using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Tortadex.Application;
using Zenrilin;

namespace Hyperion
{
	/// <summary>
	/// The application side of Hyperion: the global resources (the resource dictionaries of the
	/// registered plug-ins) and the opening of Hyperion forms in the WinForms workbench.
	/// </summary>
	public static class HyperionApplication
	{
		private static bool _ResourcesFailureLogged;

		/// <summary>
		/// The resource of the key ("ew_system:icon_search") from the resource dictionaries of the
		/// registered plug-ins, if it is a <typeparamref name="T"/>; else null. Where WPF is missing
		/// (Mono) there are no resources: the failure is logged once and null is returned.
		/// </summary>
		public static T FindResourceGlobal<T>( string aKey ) where T : class
		{
			if( string.IsNullOrEmpty( aKey ) )
				return null;
			try
			{
				return FindResourceGlobalWpf( aKey ) as T;
			}
			catch( Exception ex )
			{
				if( !_ResourcesFailureLogged )
				{
					_ResourcesFailureLogged = true;
					Logger.Write( LogLevel.Warning, "Hyperion: the global resources can't be loaded (no WPF here?).", ex );
				}
				return null;
			}
		}

		/// <summary>
		/// Kept apart from its caller: where PresentationFramework is missing, this method fails as a
		/// whole and the caller catches it.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		private static object FindResourceGlobalWpf( string aKey )
		{
			return Schema.HyperResources.FindGlobal( aKey );
		}

		/// <summary>
		/// Creates the Hyperion form of the type (a <see cref="Schema.Form"/>) with the parameters and
		/// shows it: as a work tab of the workbench, or as a dialog over <paramref name="aOwner"/> when
		/// one is given. Returns true once it was shown (a dialog: once it was closed).
		/// </summary>
		public static bool FormExecute( Type aFormType, NamedParams aParams = null, IWin32Window aOwner = null )
		{
			if( aFormType == null )
				throw new ArgumentNullException( "aFormType" );
			return FormExecuteWpf( aFormType, aParams, aOwner );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private static bool FormExecuteWpf( Type aFormType, NamedParams aParams, IWin32Window aOwner )
		{
			if( !typeof( Schema.Form ).IsAssignableFrom( aFormType ) )
				throw new HyperionException( string.Format( "Can't execute '{0}', it is not a Hyperion form!", aFormType.FullName ) );
			var form = (Schema.Form)Activator.CreateInstance( aFormType );
			return FormShow( form, aParams, aOwner );
		}

		/// <summary>
		/// Shows a created form (see <see cref="FormExecute"/>).
		/// </summary>
		internal static bool FormShow( Schema.Form aForm, NamedParams aParams, IWin32Window aOwner )
		{
			aForm.SetParams( aParams );
			if( aOwner != null )
			{
				using( var dialog = new WinFormsImpl.HyperFormDialog( aForm ) )
					dialog.ShowDialog( aOwner );
				return true;
			}

			var tab = new WinFormsImpl.HyperFormWorkTab( aForm );
			tab.ShowAsTab();
			return true;
		}
	}
}
