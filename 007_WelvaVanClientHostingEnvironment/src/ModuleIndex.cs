/*
 * Gives designer-placed components access to one shared query-module provider for the module named
 * by cQxModuleName, along with the Centaur provider and shared-resources singletons. The provider
 * is created once per process. Its connection is copied from the Centaur provider the first time
 * GetQxModule or QxModule is read. If that connection is still null then, the check simply runs
 * again on the next read.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Centaur.Client;
using Centaur.Client.Qx;
using Tortadex.SharedItems;



namespace WelvaVan.Client.HostingEnvironment
{
	[ProvideClassReferences()]
	[Designer("Icarus.CentaurClient.DesignConnections.ModuleIndexDesigner, Icarus.CentaurClient")]
	public class ModuleIndex : Component
	{
		
		

		/// <summary>
		/// Static, so every ModuleIndex instance shares this one provider and its connection.
		/// </summary>
		private static readonly QxModuleProvider _QxModule = new QxModuleProvider("ew_hosting_environment");

		
		[ProvideReference()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CentaurProvider CentaurProvider
		{
		    get { return CentaurProvider.Instance; }
		} 

		
		
		
		
		public static QxModuleProvider GetQxModule()
		{
			// Assigns only while unset, so a connection set earlier is never replaced.
			if(_QxModule.Connection == null) _QxModule.Connection = CentaurProvider.Connection;
			return _QxModule;
		}
		
		[ProvideReference()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public QxModuleProvider QxModule
		{
		    get { return GetQxModule(); }
		}

		
		[ProvideReference()]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public SharedResources SharedResources
		{
		    get { return SharedResources.Instance; }
		}

		/// <summary>
		/// Same text passed to the static provider's constructor; the two are not linked, so
		/// changing one means changing the other.
		/// </summary>
		public const string cQxModuleName = "ew_hosting_environment";
	}
}
