using System;
using System.Linq;
using EasyWeb.Client;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// The project browser's clone of an item and its name check (005), against the server
	/// stand-in's seeded project.
	/// </summary>
	[Collection("application")]
	public class ClonesAndRulesTests : IClassFixture<ServerFixture>
	{
		private static readonly Guid Home = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000001");
		private static readonly Guid Welcome = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000002");

		public ClonesAndRulesTests(ApplicationFixture application, ServerFixture server)
		{
			server.ConnectApplication("admin", "tortadex");
			ModulesTests.RegisterModules();
			Project.Instance.UseTree();
			Project.Instance.GetOrLoadItemTreeNode(Welcome);
		}

		/// <summary>The content of each version of the item, as its editor opens it.</summary>
		private static string[] Contents(Guid aItem)
		{
			return Project.Instance.GetVersionGuidListOfItem(aItem).Select(v => Project.Instance.VersionDownloadData(v, "").DataAsString).ToArray();
		}

		[Fact]
		public void ClonedItemOpensWithTheSourceContent()
		{
			Guid copy = Project.Instance.ItemClone(Home, Welcome, "Welcome copy");
			// The copy is deleted at the end: the project's tree is shared with the other tests.
			try
			{
				Assert.Equal(Contents(Welcome), Contents(copy));
			}
			finally
			{
				Project.Instance.ItemDelete(copy);
			}
		}

		[Fact]
		public void EmptyNameIsRefusedByTheNameCheck()
		{
			// The name dialog then asks again, since create and rename refuse the name.
			Assert.False(Project.Instance.ItemCheckCanUseName(Home, ""));
		}
	}
}
