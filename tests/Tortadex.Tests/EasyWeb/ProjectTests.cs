/*
 * Exercises the EasyWeb client's project object against the seeded server project: loading,
 * renaming, cloning and deleting tree items, project properties, routing XML, permission levels
 * and the editor registries. xUnit builds a new instance per test, and each constructor reconnects
 * as admin, registers the modules and switches Project.Instance to its tree. The project singleton
 * and the class-wide ServerFixture are shared by every test in the class. Most checks change
 * something through Project.Instance and then read it back from the server. The clone test also
 * drives the project browser's modal dialogs with a timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Centaur;
using Centaur.Client;
using Centaur.Data;
using EasyWeb.Client;
using EasyWeb.Client.EwComponents;
using EasyWeb.Client.Forms.EwRouting;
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
		/// <summary>
		/// Ids of seeded items: Home sits under the root, and Welcome and Footer are its children,
		/// as the name assertions below show.
		/// </summary>
		private static readonly Guid Home = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000001");
		private static readonly Guid Welcome = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000002");
		private static readonly Guid Footer = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000003");

		/// <summary>
		/// Kept so a test can log in as another user and then back as admin.
		/// </summary>
		private readonly ServerFixture _Server;

		/// <summary>
		/// Running on every test, this reconnect as admin also undoes a login that another test
		/// left behind.
		/// </summary>
		public ProjectTests(ApplicationFixture application, ServerFixture server)
		{
			_Server = server;
			_Server.ConnectApplication("admin", "tortadex");
			ModulesTests.RegisterModules();
			Project.Instance.UseTree();
		}

		/// <summary>
		/// Names of the direct children in the order the node holds them; the asserts compare whole
		/// arrays, so that order matters.
		/// </summary>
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
			// The item's path is rebuilt from its parent and its new name, giving /Home plus
			// /Start.
			Assert.Equal("/Home/Start", Project.Instance.GetEwItemPathInfo(Welcome).Path);

			// A name used by a sibling is refused by the server and the tree stays as it was.
			Assert.False(Project.Instance.ItemCheckCanUseName(Home, "footer", Welcome));
			// The lower-case 'footer' in the check above is refused as well, so name clashes
			// ignore case; the rename itself must throw, and the next assert shows the node kept
			// its name.
			Assert.ThrowsAny<CentaurException>(() => Project.Instance.ItemRename(Welcome, "Footer"));
			Assert.Equal(new[] { "Footer", "Start" }, Names(home));

			Project.Instance.ItemDelete(Footer);
			Assert.Equal(new[] { "Start" }, Names(home));
			// Once deleted, the item is gone from the project's indexer, which gives null rather
			// than throwing.
			Assert.Null(Project.Instance[Footer]);
		}

		[Fact]
		public void ProjectPropertiesAreWrittenAndReadBack()
		{
			// Reloaded first, so the edit starts from what the server holds.
			Project.Instance.XmlPropertiesReload();
			XmlProperties properties = Project.Instance.XmlProperties;
			properties["info/@project_name"] = "Test web";
			// The whole properties document goes back as one XML file named 'properties'; the
			// reload afterwards proves the server stored it.
			Project.Instance.ProjectInfoUploadData(new[] { new NamedDataFile("properties", properties.AsByteArray, "text/xml") });

			Project.Instance.XmlPropertiesReload();
			Assert.Equal("Test web", Project.Instance.XmlProperties["info/@project_name"]);
			// A file name the project lacks gives null, not an exception.
			Assert.Null(Project.Instance.ProjectInfoDownloadData("no_such_file"));
		}

		[Fact]
		public void RoutingIsSavedAndLoadedBack()
		{
			// A new EwRoutingData reads the stored routing; before the save below it holds only
			// the core module, with no context groups.
			var routing = new EwRoutingData();
			var module = routing.ModulesEnum.Single();
			Assert.Equal("core", module.ModuleIdentifier);
			Assert.Empty(module.ContextGroupsEnum);

			// The routing work tab adds a context group through the server, then saves the routing.
			var added = ModuleIndex.GetQxModule().ExecuteParams("ew_routing:routing_xml_meta_add_context", new Params
			{
				{ "ModuleIdentifier", DataType.Text, "core" },
				{ "ContextGroupIdentifier", DataType.Text, "page" },
				{ "ContextData", DataType.NamedParams, new global::Zenrilin.NamedParams { { "page_id", "home" } } },
				{ "Lang", DataType.Text, "en" },
				{ "xml", DataType.Text, routing.CreateXDocument().ToString() }
			});
			// The server returns the changed routing in its 'xml' output parameter, which is
			// parsed back into routing data before being saved.
			var withContext = new EwRoutingData(XDocument.Parse(Convert.ToString(added.Params["xml"])));
			ModuleIndex.GetQxModule().ExecuteParams("ew_routing:routing_xml_meta_save", new Params { { "xml", withContext.CreateXDocument().ToString() } });

			// Read anew to prove the save reached the server; the routes are sorted, so the check
			// does not depend on the order they come back in.
			var group = new EwRoutingData().ModulesEnum.Single().ContextGroupsEnum.Single();
			Assert.Equal("page", group.ContextGroupIdentifier);
			Assert.Equal(new[] { "/{page}", "/print/{page}" }, group.RoutesEnum.Select(r => r.UrlTemplate).OrderBy(t => t).ToArray());
			Assert.All(group.RoutesEnum, r => Assert.Equal("en", r.Lang));
		}

		[Fact]
		public void UserLevelFollowsTheEasyWebPermissions()
		{
			Assert.True(PermsHelper.UserLevelCheck(EasyWebUserLevel.WebMaster));
			try
			{
				// Switching users changes what PermsHelper reports; the finally block logs back in
				// as admin even when an assert fails.
				_Server.ConnectApplication("editor", "tortadex");
				Assert.True(PermsHelper.UserLevelCheck(EasyWebUserLevel.AdvancedUser));
				Assert.False(PermsHelper.UserLevelCheck(EasyWebUserLevel.WebMaster));
				Assert.False(PermsHelper.CanEditItemsTemplatesWithCode);
			}
			finally
			{
				_Server.ConnectApplication("admin", "tortadex");
			}
		}

		[Fact]
		public void ItemsOfRegisteredTypesAreCreatedAndCloned()
		{
			IProjectTreeNode home = Project.Instance.GetOrLoadItemTreeNode(Home);
			// ItemCreate takes the parent id, the editor type registered for the type name and the
			// new name, and returns the new item's id.
			Guid partition = Project.Instance.ItemCreate(Home, Project.Instance.GetItemEditorType("std.partition"), "Articles");
			Assert.Contains("Articles", Names(home));
			Guid page = Project.Instance.ItemCreate(partition, Project.Instance.GetItemEditorType("std.htmlpage"), "First");
			Assert.Equal("std.htmlpage", Project.Instance[page].ItemTypeName);

			Guid copy = Project.Instance.ItemClone(partition, page, "Second");
			Assert.Equal(new[] { "First", "Second" }, Names(Project.Instance[partition]));
			Assert.NotEqual(page, copy);
			// A top-level item, whose parent is the root node of empty Guid, is copied beside it.
			Guid styleCopy = Project.Instance.ItemClone(Guid.Empty, Project.Instance.RootNode.SubNodes.Single(n => n.Name == "Main style").GuidItem, "Second style");
			Assert.Contains("Second style", Names(Project.Instance.RootNode));
			// Removed again, so the root goes back to its two seeded items.
			Project.Instance.ItemDelete(styleCopy);
			// An empty name is refused by the server.
			Assert.ThrowsAny<CentaurException>(() => Project.Instance.ItemCreate(partition, Project.Instance.GetItemEditorType("std.htmlpage"), ""));

			// The project browser's copy refuses the source's own name: it warns and asks again.
			ComponentsTests.UseWorkbenchAndProfile();
			// The module's assembly is registered between the begin and end calls of the catalogue
			// recompose, before the browser is created.
			global::Tortadex.Application.TortadexApplication.BeginCompositionCatalogueRecompose();
			global::Tortadex.Application.TortadexApplication.RegisterPluginAssembly(typeof(ModuleIndex).Assembly);
			global::Tortadex.Application.TortadexApplication.EndCompositionCatalogueRecompose();
			using (var form = new Form())
			{
				var browser = new WorkTabProjectBrowser { Dock = DockStyle.Fill };
				form.Controls.Add(browser);
				form.Show();
				UsersManagerTests.Find<UcProjectTree>(browser, "projectTree").SelectedNodeGuid = page;
				// The name prompt gets the source's name and OK, the warning is closed, and the
				// prompt shown again is cancelled.
				var windows = new List<Form>();
				// Fires every 50 ms while DoAction runs its modal loops; a window equal to the
				// last one handled is skipped, so each new dialog is answered once.
				var timer = new Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Form window = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
					if (window == null || window == windows.LastOrDefault())
						return;
					windows.Add(window);
					// The first window is the name prompt, given the source's own name and
					// accepted; the later ones, the warning and the repeated prompt, are cancelled
					// or closed.
					if (windows.Count == 1)
					{
						((global::EasyWeb.Client.Dialogs.DialogItemName) window).NameValue = "First";
						window.AcceptButton.PerformClick();
					}
					else if (window.CancelButton != null)
						window.CancelButton.PerformClick();
					else
						window.Close();
				};
				timer.Start();
				try
				{
					// DoAction is private, so it is called by reflection with the 'clone_object'
					// action name.
					typeof(WorkTabProjectBrowser).GetMethod("DoAction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(browser, new object[] { "clone_object" });
				}
				finally
				{
					timer.Dispose();
				}
				// The three windows are prompt, warning and prompt again; after the cancel the
				// partition still holds only its two items.
				Assert.Equal(3, windows.Count);
				Assert.IsType<global::EasyWeb.Client.Dialogs.DialogItemName>(windows[2]);
				Assert.Equal(new[] { "First", "Second" }, Names(Project.Instance[partition]));
			}
		}

		[Fact]
		public void PageComponentGetsTheEditorItsTypeNames()
		{
			// The editor is looked up by the component's type name; an unknown name gives null.
			Assert.IsType<global::EasyWeb.Client.Standard.EwComponents.StaticContent.StaticContentEditor>(EwComponentsTypesRegister.FindComponentEditor("StaticContent"));
			Assert.Null(EwComponentsTypesRegister.FindComponentEditor("NoSuchComponent"));
		}

		[Fact]
		public void FieldEditorsAreFoundByTheNamesTheModuleRegisters()
		{
			// The init class the module names runs when the program loads it.
			global::EasyWeb.Client.Components.FieldEditors.PluginFieldEditors.PluginInitialize();
			// The names resolve to these editor types only after the init call above has
			// registered them.
			var tags = global::Tortadex.SharedItems.FieldEditors.FieldEditorsRegister.Create("EasyWeb.Tags");
			Assert.IsType<global::EasyWeb.Client.Components.FieldEditors.FieldEditTags>(tags);
			Assert.IsType<global::EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree>(global::Tortadex.SharedItems.FieldEditors.FieldEditorsRegister.Create("EasyWeb.ProjectItemOfTypeTree"));
			Assert.IsType<global::EasyWeb.Client.Components.FieldEditors.FieldEditWebUserRole>(global::Tortadex.SharedItems.FieldEditors.FieldEditorsRegister.Create("EasyWeb.WebUserRole"));
			// The tags editor keeps the tags in their stored form.
			tags.EditValue = TagsHelper.ConvertTagsToDbValue("red, blue", false);
			Assert.Equal(TagsHelper.ConvertTagsToDbValue("red, blue", false), tags.EditValue);
		}

		[Fact]
		public void CustomFieldsConfigurationIsWrittenToXmlAndReadBack()
		{
			var fields = new global::EasyWeb.Client.Components.CustomFields.CustomFieldsConfig();
			var note = new global::EasyWeb.Client.Components.CustomFields.FieldConfigText("Note", "Note", 200);
			fields.AddField(note);
			note.Enabled = true;
			note.Caption = "Remark";
			note.PosIndex = 3;
			string xml = fields.SaveToConfigurationObject().SerializeToString();

			// The loading config gets a new field built with the same arguments, so the enabled
			// flag, caption and position can only come back through the XML.
			var loaded = new global::EasyWeb.Client.Components.CustomFields.CustomFieldsConfig();
			var loadedNote = new global::EasyWeb.Client.Components.CustomFields.FieldConfigText("Note", "Note", 200);
			loaded.AddField(loadedNote);
			loaded.CreateByConfigurationObject(global::EasyWeb.Interfaces.Configuration.EwConfigurationXml.Deserialize<global::EasyWeb.Interfaces.Configuration.CustomFields.CustomFieldsConfiguration>(xml));
			Assert.True(loadedNote.Enabled);
			Assert.Equal("Remark", loadedNote.Caption);
			Assert.Equal(3, loadedNote.PosIndex);
		}
	}
}
