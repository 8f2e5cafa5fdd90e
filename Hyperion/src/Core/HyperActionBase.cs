using System;
using System.Drawing;
using Tortadex.Application;
using Zenrilin;

namespace Hyperion
{
	/// <summary>
	/// A menu action of a plug-in, marked [HyperAction]. <see cref="HyperRegister.RegisterAssembly"/>
	/// creates one instance and adds it to the application's actions: it shows in the actions menu
	/// under <see cref="DisplayPath"/>, to users who pass <see cref="PermsTemplate"/>, with the icon
	/// that the global resources hold under "module:<see cref="IconResourceKey"/>".
	/// </summary>
	public abstract class HyperActionBase : IPluginAction, IHyperRegistered
	{
		private string _PluginModuleName;

		/// <summary>
		/// Path of the action in the actions menu, folders separated by '/'.
		/// </summary>
		public string DisplayPath { get; set; }

		/// <summary>
		/// Key of the action's icon in the global resources, without the module prefix.
		/// </summary>
		public string IconResourceKey { get; set; }

		/// <summary>
		/// Permission the user needs (checked on the server); empty means everyone may run it.
		/// </summary>
		public string PermsTemplate { get; set; }

		/// <summary>
		/// The action's identifier (the class's full name).
		/// </summary>
		public string Identifier { get; private set; }

		/// <summary>
		/// The Hyperion module (server module) the action was registered for.
		/// </summary>
		public string HyperModuleName { get; private set; }

		void IHyperRegistered.SetRegistration( string aIdentifier, string aHyperModuleName )
		{
			Identifier = aIdentifier;
			HyperModuleName = aHyperModuleName;
		}

		internal void SetPluginModuleName( string aPluginModuleName )
		{
			_PluginModuleName = aPluginModuleName;
		}

		/// <summary>
		/// Runs the action.
		/// </summary>
		public abstract void Execute( NamedParams aParams = null );

		public virtual bool CanExecute( NamedParams aParams = null )
		{
			return true;
		}

		#region IPluginAction

		string IPluginActionBase.ActionIdentifier
		{
			get { return Identifier ?? GetType().FullName; }
		}

		string IPluginActionBase.ModuleName
		{
			get { return _PluginModuleName; }
		}

		bool IPluginActionBase.Execute( NamedParams contextParams )
		{
			if( !CanExecute( contextParams ) )
				return false;
			Execute( contextParams );
			return true;
		}

		Icon IPluginActionBase.GetIcon16( NamedParams contextParams )
		{
			var image = FindIconResource();
			return image == null ? null : WinFormsImpl.HyperMain.GetImageResourceAsIcon( image, 16 );
		}

		Image IPluginActionBase.GetIconImageOfNearestSize( int size, NamedParams contextParams )
		{
			var image = FindIconResource();
			return image == null ? null : WinFormsImpl.HyperMain.GetImageResourceAsDrawingImage( image, size, new Size( size, size ), true );
		}

		string IPluginAction.MenuTreePath
		{
			get { return DisplayPath; }
		}

		string IPluginAction.PermsTemplate
		{
			get { return PermsTemplate; }
		}

		bool IPluginAction.UserVisible
		{
			get { return true; }
		}

		bool IPluginAction.CanExecute( NamedParams contextParams )
		{
			return CanExecute( contextParams );
		}

		#endregion // IPluginAction

		private Schema.IImageResource FindIconResource()
		{
			if( string.IsNullOrEmpty( IconResourceKey ) )
				return null;
			string key = string.IsNullOrEmpty( HyperModuleName ) ? IconResourceKey : HyperModuleName + ":" + IconResourceKey;
			return HyperionApplication.FindResourceGlobal<Schema.IImageResource>( key );
		}
	}
}
