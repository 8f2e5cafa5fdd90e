using System.Linq;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Tortadex.SysMain;
using Tortadex.Tests.Server;
using Xunit;
using Zenrilin;

namespace Tortadex.Tests.Tortadex
{
	/// <summary>
	/// What the main form's action navigator lists: the local actions the user may run and the
	/// server's grants matched to the loaded modules' actions.
	/// </summary>
	[Collection("application")]
	public class ActionsNavigatorTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture _Server;

		public ActionsNavigatorTests(ApplicationFixture application, ServerFixture server)
		{
			_Server = server;
		}

		[Fact]
		public void ServerListIsMergedWithLocalActionsAndDeniedOnesDropped()
		{
			TortadexApplication.BeginCompositionCatalogueRecompose();
			TortadexApplication.RegisterPluginAssembly(typeof(SampleAction).Assembly);
			TortadexApplication.EndCompositionCatalogueRecompose();
			_Server.ConnectApplication("admin", "tortadex");
			try
			{
				ActionsHelper.RefreshActionsStatus();
				var listed = ActionsHelper.EnumActions().ToList();

				var local = listed.Single(o => o.Action == TortadexApplication.Actions.FindActionByClass(typeof(SampleAction)));
				Assert.Equal("Tests/Sample action", local.MenuTreePath);
				var granted = listed.Single(o => o.Action == TortadexApplication.Actions.FindActionByClass(typeof(GrantedServerAction)));
				Assert.Equal("Hosting/Statistics", granted.MenuTreePath);
				Assert.DoesNotContain(listed, o => o.Action == TortadexApplication.Actions.FindActionByClass(typeof(DeniedAction)));
				Assert.False(TortadexApplication.Actions.IsActionPermited(typeof(DeniedAction).FullName));

				// The main form's navigator shows them as folders by their menu paths.
				using (var navigator = new ModulesActionsTree())
				{
					navigator.RefreshItems();
					var tree = navigator.Controls.OfType<System.Windows.Forms.TreeView>().Single();
					Assert.Equal("Sample action", tree.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "Tests").Nodes[0].Text);
					Assert.Equal("Statistics", tree.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == "Hosting").Nodes[0].Text);
				}
			}
			finally
			{
				CentaurProvider.Instance.Connected = false;
			}
		}
	}

	/// <summary>
	/// Holds the GUID of the hosting statistics action (007), which the server grants and no
	/// module that the tests load declares.
	/// </summary>
	[PluginActionServer("{D91595C3-41F5-44e5-A093-4D675FEF9417}")]
	public class GrantedServerAction
	{
		public static bool PluginActionExecute(NamedParams contextParams) { return true; }
	}

	[PluginAction("Tests/Denied action", PermsTemplate = "!icarus:actions:ew_sub_views")]
	public class DeniedAction
	{
		public static bool PluginActionExecute(NamedParams contextParams) { return true; }
	}
}
