using System;
using System.Linq;
using System.Text;
using Centaur;
using EasyWeb.Client;
using EasyWeb.Interfaces;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// The EasyWeb client's project (005) as its project browser and project properties use it,
	/// against the server stand-in's seeded project.
	/// </summary>
	[Collection("application")]
	public class ProjectTests : IClassFixture<ServerFixture>
	{
		private static readonly Guid Home = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000001");
		private static readonly Guid Welcome = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000002");
		private static readonly Guid Footer = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000003");

		private readonly ServerFixture _Server;

		public ProjectTests(ApplicationFixture application, ServerFixture server)
		{
			_Server = server;
			_Server.ConnectApplication("admin", "tortadex");
			Project.Instance.UseTree();
		}

		private static string[] Names(IProjectTreeNode aNode)
		{
			return aNode.SubNodes.Select(n => n.Name).ToArray();
		}

		[Fact]
		public void TreeIsLoadedAndItemsAreRenamedAndDeleted()
		{
			Assert.Equal(new[] { "Home", "Main style" }, Names(Project.Instance.RootNode));
			IProjectTreeNode home = Project.Instance.GetOrLoadItemTreeNode(Home);
			Assert.Equal(new[] { "Footer", "Welcome" }, Names(home));
			Assert.Equal("public", home.SectionIdentifier);

			Project.Instance.ItemRename(Welcome, "Start");
			Assert.Equal(new[] { "Footer", "Start" }, Names(home));
			Assert.Equal("/Home/Start", Project.Instance.GetEwItemPathInfo(Welcome).Path);

			// A name used by a sibling is refused by the server and the tree stays as it was.
			Assert.False(Project.Instance.ItemCheckCanUseName(Home, "footer", Welcome));
			Assert.ThrowsAny<CentaurException>(() => Project.Instance.ItemRename(Welcome, "Footer"));
			Assert.Equal(new[] { "Footer", "Start" }, Names(home));

			Project.Instance.ItemDelete(Footer);
			Assert.Equal(new[] { "Start" }, Names(home));
			Assert.Null(Project.Instance[Footer]);
		}

		[Fact]
		public void ProjectPropertiesAreWrittenAndReadBack()
		{
			Project.Instance.XmlPropertiesReload();
			XmlProperties properties = Project.Instance.XmlProperties;
			properties["info/@project_name"] = "Test web";
			Project.Instance.ProjectInfoUploadData(new[] { new NamedDataFile("properties", properties.AsByteArray, "text/xml") });

			Project.Instance.XmlPropertiesReload();
			Assert.Equal("Test web", Project.Instance.XmlProperties["info/@project_name"]);
			Assert.Null(Project.Instance.ProjectInfoDownloadData("no_such_file"));
		}
	}
}
