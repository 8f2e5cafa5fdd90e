using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using EasyWeb.Client;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Components.FieldEditors;
using EasyWeb.Client.Components.MenuEditor;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// Choosing a project item where the EasyWeb screens (005) offer it: the item-of-type pickers,
	/// the site map's page link and the menu editor's links, against the server stand-in's seeded
	/// project.
	/// </summary>
	[Collection("application")]
	public class PickersTests : IClassFixture<ServerFixture>
	{
		private static readonly Guid Home = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000001");
		private static readonly Guid Welcome = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000002");
		private static readonly Guid MainStyle = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000004");

		public PickersTests(ApplicationFixture application, ServerFixture server)
		{
			server.ConnectApplication("admin", "tortadex");
			ModulesTests.RegisterModules();
			// The EasyWeb module's init class: its data sources, which the pickers read.
			global::EasyWeb.Client.Hyper.HyperionPlugin.PluginInitialize();
			Project.Instance.UseTree();
		}

		[Fact]
		public void PickerChoosesAnItemOfItsInterfaceTypeOnly()
		{
			using (var form = new Form())
			{
				// The HTML page's style picker, as its version editor sets it up; it loads its tree when shown.
				var picker = new EditSelectItemOfTypeTree { ItemTypes = "i.std.htmlstyle" };
				form.Controls.Add(picker);
				form.Show();
				var tree = UsersManagerTests.Find<TreeList>(picker, "projectTreeTyped");
				// A click on a node, then Enter, as the user chooses in the drop-down.
				Action<Guid> choose = id =>
				{
					tree.FocusedNode = tree.FindNodeByKeyID(id);
					picker.GetType().GetMethod("projectTreeTyped_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(picker, new object[] { tree, new KeyEventArgs(Keys.Return) });
				};

				// The page is in the tree but is no style: it is not chosen.
				Assert.NotNull(tree.FindNodeByKeyID(Welcome));
				choose(Welcome);
				Assert.Null(picker.EditValue);

				choose(MainStyle);
				Assert.Equal("ewi:" + MainStyle, picker.EditValue);
				Assert.Equal("Main style", picker.SelectedDisplay);
			}
		}

		[Fact]
		public void SiteMapPageLinkListsTheProjectPages()
		{
			// The tree of the project page picker (the site map's link, the menu's address).
			var tree = new UcProjectTree { ViewType = ProjectTreeViewType.LinkableMainClass };
			tree.InitTree();
			tree.SelectedNodeGuid = Welcome;
			Assert.Equal(Welcome, tree.SelectedNodeGuid);
			// A style is no page: the top level holds the folder alone.
			Assert.Equal(new[] { Home }, UsersManagerTests.Find<TreeList>(tree, "tvProject").Nodes.Cast<TreeListNode>().Select(n => (Guid)n.Tag));
		}

		[Fact]
		public void MenuLinksShowTheItemsTheyNameAndOtherLinksAsTheyAre()
		{
			var menu = new MenuEditorControl();
			menu.LoadDataXml(XElement.Parse("<menu>" +
				"<MenuItem Title='Home page' Description='' Enabled='true' Target='' Url='ew://" + Welcome + "'/>" +
				"<MenuItem Title='Elsewhere' Description='' Enabled='true' Target='' Url='http://example.com/'/>" +
				"</menu>"));
			var treeListMenu = UsersManagerTests.Find<TreeList>(menu, "treeListMenu");
			var links = treeListMenu.Nodes.Cast<TreeListNode>().Select(n => n.GetValue("Url"));
			Assert.Equal(new object[] { "HTML page: /Home/Welcome", "http://example.com/" }, links);

			// A page dragged from the project tree to the menu's free space becomes its last link; a style is refused.
			Project.Instance.GetOrLoadItemTreeNode(Home);
			Func<Guid, DragDropEffects> drop = id =>
			{
				var data = new DataObject();
				data.SetData(typeof(DataObjectProjectTreeNode), new DataObjectProjectTreeNode(Project.Instance[id]));
				var free = treeListMenu.PointToScreen(new System.Drawing.Point(5, treeListMenu.Height - 5));
				var args = new DragEventArgs(data, 0, free.X, free.Y, DragDropEffects.All, DragDropEffects.None);
				menu.GetType().GetMethod("treeListMenu_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { treeListMenu, args });
				return args.Effect;
			};
			Assert.Equal(DragDropEffects.None, drop(MainStyle));
			Assert.Equal(DragDropEffects.Copy, drop(Welcome));
			Assert.Equal(new object[] { "HTML page: /Home/Welcome", "http://example.com/", "HTML page: /Home/Welcome" }, links);
		}

		[Fact]
		public void RouteTemplateFieldShowsItsCaptionBesideThePicker()
		{
			using (var form = new Form { Width = 600 })
			{
				var field = new FieldEditEwTemplate { Caption = "ASPX template", Dock = DockStyle.Top };
				form.Controls.Add(field);
				form.Show();
				ComponentsTests.AssertShown(field.CaptionControl);
				ComponentsTests.AssertShown(UsersManagerTests.Find<EditSelectItemOfTypeTree>(field, "edit_AspxTemplate"));
			}
		}
	}
}
