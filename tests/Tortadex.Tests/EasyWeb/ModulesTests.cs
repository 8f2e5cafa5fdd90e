using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Centaur.Client.Qx;
using Centaur.Data;
using EasyWeb.Client;
using EasyWeb.Client.News;
using EasyWeb.Client.SiteMap;
using EasyWeb.Interfaces;
using Tortadex.Tests.Server;
using Tortadex.Tests.Tortadex;
using Xunit;

namespace Tortadex.Tests.EasyWeb
{
	/// <summary>
	/// The news (008), site map (009) and photo picture (013) modules, as their screens join them,
	/// against the server stand-in's seeded tables.
	/// </summary>
	[Collection("application")]
	public class ModulesTests : IClassFixture<ServerFixture>
	{
		private static readonly Guid Home = new Guid("a1f0c6d2-7e41-4b8e-9a0e-000000000001");
		private static readonly Guid NewsCategory = new Guid("c3a1e0f4-5b6d-4e2a-8c7f-000000000001");
		private static readonly Guid EventsCategory = new Guid("c3a1e0f4-5b6d-4e2a-8c7f-000000000002");
		private static readonly Guid OpenDay = new Guid("d4b2f1a5-6c7e-4f3b-9d80-000000000002");
		private static readonly Guid SummerConcert = new Guid("d4b2f1a5-6c7e-4f3b-9d80-000000000004");
		private static readonly Guid Products = new Guid("d4e2a9b0-5c17-4f3e-8a21-000000000003");
		private static readonly Guid Contact = new Guid("d4e2a9b0-5c17-4f3e-8a21-000000000006");

		private readonly ServerFixture _Server;

		public ModulesTests(ApplicationFixture application, ServerFixture server)
		{
			_Server = server;
			_Server.ConnectApplication("admin", "tortadex");
			RegisterModules();
			// The EasyWeb module's init class: its data sources, which the photo's style picker reads.
			global::EasyWeb.Client.Hyper.HyperionPlugin.PluginInitialize();
			Project.Instance.UseTree();
		}

		/// <summary>
		/// The modules registered as the program loads them, before the project is first loaded (it
		/// keeps the item types known by then); registering a module twice does nothing.
		/// </summary>
		internal static void RegisterModules()
		{
			global::Tortadex.Application.TortadexApplication.BeginCompositionCatalogueRecompose();
			foreach (Type module in new[] { typeof(global::EasyWeb.Client.Standard.ModuleIndex), typeof(global::EasyWeb.Client.News.ModuleIndex),
				typeof(global::EasyWeb.Client.SiteMap.ModuleIndex), typeof(global::EasyWeb.Client.Graphics.Editors.PhotoPicture) })
				global::Tortadex.Application.TortadexApplication.RegisterPluginAssembly(module.Assembly);
			global::Tortadex.Application.TortadexApplication.EndCompositionCatalogueRecompose();
		}

		/// <summary>The editor of type T hosted on a toolbar of the form (under Mono not among its child controls).</summary>
		internal static T ToolbarEditor<T>(Control aForm) where T : Control
		{
			return UsersManagerTests.AllControls(aForm).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripControlHost>())
				.Select(h => h.Control).OfType<T>().Single();
		}

		internal static T Field<T>(object aOwner, string aName)
		{
			return (T)aOwner.GetType().GetField(aName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
		}

		private static void Call(object aOwner, string aName, params object[] aArgs)
		{
			aOwner.GetType().GetMethod(aName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aOwner, aArgs);
		}

		/// <summary>The screens keep their state in the user's profile, which the program opens at login.</summary>
		private static void UseProfile()
		{
			if (!global::Tortadex.Application.TortadexApplication.SetActiveProfile("news"))
			{
				global::Tortadex.Application.TortadexApplication.Profiles.CreateProfile("news");
				global::Tortadex.Application.TortadexApplication.SetActiveProfile("news");
			}
		}

		/// <summary>The news list loaded in a form, as its work tab opens (its state kept in a profile).</summary>
		private static WorkTabNewsBrowser OpenNewsList(Form aForm)
		{
			UseProfile();
			var browser = new WorkTabNewsBrowser { Dock = DockStyle.Fill };
			aForm.Controls.Add(browser);
			aForm.Show();
			System.Windows.Forms.Application.DoEvents();
			return browser;
		}

		/// <summary>Focuses the news item's row and lets the list set its actions, as a click does.</summary>
		private static void SelectNews(WorkTabNewsBrowser aBrowser, Guid aId)
		{
			var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(aBrowser, "gridViewMain");
			int handle = Enumerable.Range(0, view.RowCount).First(h => Equals(view.GetDataRow(h)["Id"], aId));
			view.FocusedRowHandle = handle;
			view.ClearSelection();
			view.SelectRow(handle);
			Call(aBrowser, "tableViewManager_RefreshActionsOnSelectionChange", aBrowser, EventArgs.Empty);
		}

		[Fact]
		public void NewsItemIsInsertedAndPublishedThroughTheStatusMenu()
		{
			var record = new QxDataRecord { QxModuleProvider = global::EasyWeb.Client.News.ModuleIndex.GetQxModule(), RecordType = "EwNwsNewsItem" };
			record.InitNew();
			// Without a title the item is refused as a validation error of that field, which the
			// news item's editor marks.
			var refused = Assert.Throws<global::Centaur.Client.ValidationInfo.ValidationInfoException>(() => record.Insert());
			Assert.Equal("Title", refused.ValidationInfoItems.Single().FieldName);

			record["Title"] = "Concert tickets";
			record["ItemDate"] = new DateTime(2026, 5, 1);
			record["Lang"] = "cs";
			record["EwNwsCategoryId"] = EventsCategory;
			record["Text"] = "<p>Tickets <b>on sale</b>.</p>";
			Assert.True(record.Insert());
			Guid id = (Guid)record["Id"];

			using (var form = new Form())
			{
				WorkTabNewsBrowser browser = OpenNewsList(form);
				SelectNews(browser, id);
				DataRow row = Field<global::Tortadex.CentaurClient.TableViewManager>(browser, "tableViewManager").GetSelectedRow();
				Assert.Equal("new", row["Status"]);
				Assert.Equal(2026, row["Year"]);
				Assert.Equal("<p>Tickets <b>on sale</b>.</p>", row["Text"]);

				Field<DevExpress.XtraBars.BarButtonItem>(browser, "btn_StatusPublished").PerformClick();
				Assert.Equal("published", row["Status"]);
				Assert.True((bool)row["IsPublished"]);
				Assert.Equal("Administrator", row["UserPublish"]);
			}
		}

		[Fact]
		public void EditAndDeleteFollowTheCategoryRights()
		{
			// As the users manager grants a right in a category (the category's Id as the context).
			Action<string, bool> grant = (perm, on) => global::Centaur.Client.CentaurParamsService.Execute(global::Tortadex.CentaurClient.CentaurProvider.Connection, "users_manager:set_perm", new Params
			{
				{ "UID", DataType.String, "u:3:main" }, { "PERM_FULL_IDENTIFIER", DataType.String, perm },
				{ "CONTEXT_ID", DataType.String, EventsCategory.ToString() }, { "CHECKED", DataType.Bool, on }
			});
			grant("ew_news:category_edit", true);
			try
			{
				_Server.ConnectApplication("editor", "tortadex");
				using (var form = new Form())
				{
					WorkTabNewsBrowser browser = OpenNewsList(form);
					var edit = Field<DevExpress.XtraBars.BarButtonItem>(browser, "btnEdit");
					var delete = Field<DevExpress.XtraBars.BarButtonItem>(browser, "btnDelete");
					var publish = Field<DevExpress.XtraBars.BarButtonItem>(browser, "btn_StatusPublished");

					// The editor's own item: edited with the edit right, but neither deleted nor
					// published without those rights.
					SelectNews(browser, SummerConcert);
					Assert.True(edit.Enabled);
					Assert.False(delete.Enabled);
					Assert.False(publish.Enabled);

					// Another's item of the same category also needs the right to correct.
					SelectNews(browser, OpenDay);
					Assert.False(edit.Enabled);
					Assert.False(delete.Enabled);
				}

				_Server.ConnectApplication("admin", "tortadex");
				grant("ew_news:category_delete", true);
				_Server.ConnectApplication("editor", "tortadex");
				using (var form = new Form())
				{
					WorkTabNewsBrowser browser = OpenNewsList(form);
					SelectNews(browser, SummerConcert);
					Assert.True(Field<DevExpress.XtraBars.BarButtonItem>(browser, "btnDelete").Enabled);
				}
			}
			finally
			{
				_Server.ConnectApplication("admin", "tortadex");
				grant("ew_news:category_edit", false);
				grant("ew_news:category_delete", false);
			}
		}

		[Fact]
		public void SiteMapNodeIsMovedUnderAnotherNode()
		{
			var tree = new UcSiteMapTree();
			tree.LoadTree("cs");
			ISiteMapNode contact = tree.RootNode.SubNodes.Single(n => n.Id == Contact);
			ISiteMapNode products = tree.RootNode.SubNodes.Single(n => n.Id == Products);

			Call(tree, "ItemsMove", products, new ISiteMapNode[] { contact });

			Assert.DoesNotContain(tree.RootNode.SubNodes, n => n.Id == Contact);
			Assert.Contains(tree.RootNode.SubNodes.Single(n => n.Id == Products).SubNodes, n => n.Id == Contact);
			// The root itself is refused as a moved node.
			Assert.ThrowsAny<Exception>(() => Call(tree, "ItemsMove", products, new ISiteMapNode[] { tree.RootNode }));
		}

		[Fact]
		public void SiteMapKeepsASingleRoot()
		{
			var entry = new QxDataRecord { QxModuleProvider = global::EasyWeb.Client.SiteMap.ModuleIndex.GetQxModule(), RecordType = "EwSmpSiteMap" };
			entry.InitNew();
			entry["Title"] = "Startseite";
			entry["Lang"] = "de";
			entry["Priority"] = 0;
			entry["Enabled"] = true;
			Assert.True(entry.Insert());
			var map = new global::EasyWeb.Client.SiteMap.SiteMap();
			map.LoadFull("de");
			Assert.Equal("Startseite", map.RootNode.Title);

			// A second entry without a parent in the language's tree: the map refuses to load.
			entry.InitNew();
			entry["Title"] = "Zweite";
			entry["Lang"] = "de";
			entry["Priority"] = 0;
			entry["Enabled"] = true;
			Assert.True(entry.Insert());
			Exception refused = Assert.ThrowsAny<Exception>(() => map.LoadFull("de"));
			var texts = new System.Resources.ResourceManager("EasyWeb.Client.SiteMap.Properties.Resources", typeof(UcSiteMapTree).Assembly);
			Assert.Equal(texts.GetString("SiteMap_LoadFull_Exception"), refused.Message);
		}

		/// <summary>
		/// A photo picture with a version in a new partition of Home, which the caller deletes (the
		/// project's tree is shared with the other tests); the project's default language set first,
		/// as its properties page sets it.
		/// </summary>
		private static IProjectTreeNode NewPhoto(out Guid aPartition)
		{
			Project.Instance.XmlPropertiesReload();
			XmlProperties properties = Project.Instance.XmlProperties;
			properties["defaults/@lang"] = "cs";
			Project.Instance.ProjectInfoUploadData(new[] { new NamedDataFile("properties", properties.AsByteArray, "text/xml") });
			Project.Instance.XmlPropertiesReload();

			Project.Instance.GetOrLoadItemTreeNode(Home);
			aPartition = Project.Instance.ItemCreate(Home, Project.Instance.GetItemEditorType("std.partition"), "Photos");
			Guid photo = Project.Instance.ItemCreate(aPartition, Project.Instance.GetItemEditorType("std.fotopicture"), "Sunset");
			var version = new QxDataRecord { QxModuleProvider = global::EasyWeb.Client.ModuleIndex.GetQxModule(), RecordType = "EwSysItemVersion" };
			version.InitNew();
			version["EwSysItemId"] = photo;
			version["Lang"] = "*";
			version["Version"] = "1.0";
			Assert.True(version.Insert());
			return Project.Instance.GetOrLoadItemTreeNode(photo);
		}

		[Fact]
		public void PhotoPictureVersionIsSavedAndReadBack()
		{
			Guid partition;
			IProjectTreeNode node = NewPhoto(out partition);
			try
			{
				Func<global::EasyWeb.Client.Graphics.Editors.PhotoPictureItem.EditorControl.Editor_PhotoPicture> open = () =>
				{
					IItemEditor itemEditor = node.ItemEditorType.CreateItemEditor(node);
					var context = new VersionEditContext(itemEditor, typeof(global::EasyWeb.Client.Graphics.Editors.PhotoPictureItem.EditorControl.Editor_PhotoPicture),
						Project.Instance.GetVersionInfo(node.GetVersionGuidList().Single()), EditorExecuteType.GlobalWorkTab);
					var editor = new global::EasyWeb.Client.Graphics.Editors.PhotoPictureItem.EditorControl.Editor_PhotoPicture();
					editor.InitEditor(null, context);
					return editor;
				};

				var first = open();
				// The title is given in the editor's language once that language is switched on, as the
				// user does with its button (or the space key).
				var title = Field<global::EasyWeb.Client.Components.Edits.EditLangContext>(first, "edit_Title");
				Call(title, "btn_EnabledChange_Click", title, EventArgs.Empty);
				title.EditValue = "Evening sun";
				Field<DevExpress.XtraEditors.DateEdit>(first, "edit_Date").EditValue = new DateTime(2026, 3, 15);
				first.DataSave();

				var second = open();
				Assert.Equal("Evening sun", Field<global::EasyWeb.Client.Components.Edits.EditLangContext>(second, "edit_Title").EditValue);
				Assert.Equal(new DateTime(2026, 3, 15), Field<DevExpress.XtraEditors.DateEdit>(second, "edit_Date").EditValue);
			}
			finally
			{
				Project.Instance.ItemDelete(partition);
			}
		}

		[Fact]
		public void VersionEditorOpenedFirstInTheEditorsTabKeepsItsFieldsInside()
		{
			Guid partition;
			IProjectTreeNode node = NewPhoto(out partition);
			try
			{
				var context = new VersionEditContext(node.ItemEditorType.CreateItemEditor(node), typeof(global::EasyWeb.Client.Graphics.Editors.PhotoPictureItem.EditorControl.Editor_PhotoPicture),
					Project.Instance.GetVersionInfo(node.GetVersionGuidList().Single()), EditorExecuteType.GlobalWorkTab);
				UseProfile();
				using (var form = new Form { Size = new System.Drawing.Size(1000, 700) })
				{
					var editors = new EditorWorkTabEditors { Dock = DockStyle.Fill };
					form.Controls.Add(editors);
					form.Show();
					// The first editor of the tab: its page shows as it is added, before it has its size.
					editors.ExecuteEditor(context);
					System.Windows.Forms.Application.DoEvents();
					Control editor = context.EditorControl;
					var style = Field<global::EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree>(editor, "depItem_Style");
					// The style picker ends 8 px before the editor's right edge, as designed, and keeps to
					// it when the window grows.
					Assert.Equal(editor.ClientSize.Width - 8, style.Right);
					form.Width += 200;
					System.Windows.Forms.Application.DoEvents();
					Assert.Equal(editor.ClientSize.Width - 8, style.Right);
				}
			}
			finally
			{
				Project.Instance.ItemDelete(partition);
			}
		}

		[Fact]
		public void FilterSliderShowsItsTextBoxWhenSetSoBeforeTheFormShows()
		{
			using (var form = new Form())
			{
				// The image filter editors' slider, on a form not shown yet, set to show its value in a text box.
				var slider = new global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraSlider();
				form.Controls.Add(slider);
				slider.TextAsLabel = false;
				form.Show();
				System.Windows.Forms.Application.DoEvents();
				Assert.True(Field<global::EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraNumberTextBox>(slider, "_TextBox").Visible);
				Assert.False(Field<DevExpress.XtraEditors.LabelControl>(slider, "_Label").Visible);
			}
		}

		[Fact]
		public void YearFilterIsClearedByItsButton()
		{
			using (var form = new Form())
			{
				WorkTabNewsBrowser browser = OpenNewsList(form);
				var view = Field<DevExpress.XtraGrid.Views.Grid.GridView>(browser, "gridViewMain");
				Func<bool> shows2025 = () => Enumerable.Range(0, view.RowCount).Any(h => Equals(view.GetDataRow(h)["Year"], 2025));
				// The year picked in the toolbar's editor, then its clear button pressed.
				var year = ToolbarEditor<DevExpress.XtraEditors.ComboBoxEdit>(form);
				year.EditValue = 2026;
				Assert.False(shows2025());
				year.PerformClick(year.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>().Single(b => b.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete));
				Assert.True(shows2025());
			}
		}
	}
}
