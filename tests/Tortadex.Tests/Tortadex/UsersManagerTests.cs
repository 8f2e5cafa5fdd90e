/*
 * Drives the users manager forms through their controls after ConnectApplication, then checks the
 * effect by logging in through a separate ServerFixture.Connect provider. Modal lets a step open a
 * modal dialog without blocking the test, and AllControls, AllItems, Find, Click and Select walk
 * or pick from the control and tool-strip trees. The one test creates a user, checks that the Edit
 * dialog depends on the selected row, blocks the user and expects the next login to fail. The
 * finally block disconnects the shared CentaurProvider so later tests in the collection start
 * disconnected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client;
using Tortadex.CentaurClient;
using Tortadex.Application;
using Tortadex.Client.UsersManager;
using Tortadex.SysMain;
using Tortadex.Tests.Server;
using Xunit;
using Zenrilin;

namespace Tortadex.Tests.Tortadex
{
	/// <summary>
	/// The users manager's screens, driven through their own controls as the administrator uses
	/// them, against the server stand-in.
	/// </summary>
	[Collection("application")]
	public class UsersManagerTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture _Server;

		public UsersManagerTests(ApplicationFixture application, ServerFixture server)
		{
			_Server = server;
		}

		/// <summary>
		/// Runs the step, closes the modal window it opens and gives that window and its texts.
		/// </summary>
		private static (Form Window, string Texts) Modal(Action step)
		{
			Form window = null;
			string texts = null;
			// A Windows Forms timer ticks through the message loop, which a modal dialog keeps
			// pumping, so the tick can find and close the dialog while step is still inside it.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The newest modal form is taken; closing it ends its modal loop so step returns.
				window = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (window == null)
					return;
				timer.Stop();
				texts = string.Join("\n", AllControls(window).Select(c => c.Text));
				window.Close();
			};
			timer.Start();
			// If step opens no modal window, the timer keeps polling until step returns and the
			// result's Window is null.
			step();
			timer.Dispose();
			return (window, texts);
		}

		internal static IEnumerable<Control> AllControls(Control control)
		{
			yield return control;
			foreach (Control child in control.Controls)
				foreach (var inner in AllControls(child))
					yield return inner;
		}

		internal static T Find<T>(Control form, string name) where T : Control
		{
			// Searches all descendants; with no control of that name, indexing [0] throws and
			// fails the test.
			return (T) form.Controls.Find(name, true)[0];
		}

		private static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items)
			{
				yield return item;
				// Recursing into drop-down items lets Click reach entries nested in tool-strip
				// menus by caption.
				if (item is ToolStripDropDownItem dropDown)
					foreach (var inner in AllItems(dropDown.DropDownItems))
						yield return inner;
			}
		}

		private static void Click(Form form, string caption)
		{
			AllControls(form).OfType<ToolStrip>().SelectMany(t => AllItems(t.Items)).First(i => i.Text == caption).PerformClick();
		}

		private static void Select(FormUsers form, string login)
		{
			// Moving the binding position of the grid's DataTable is how the following Edit and
			// Block account actions pick their row.
			var table = (DataTable) AllControls(form).OfType<DevExpress.XtraGrid.GridControl>().Single().DataSource;
			var row = table.Rows.Cast<DataRow>().First(r => (string) r["LOGIN_NAME"] == login);
			form.BindingContext[table].Position = table.Rows.IndexOf(row);
		}

		[Fact]
		public void AdministratorCreatesAndBlocksAUserWhoseEditorFollowsTheUid()
		{
			_Server.ConnectApplication("admin", "tortadex");
			FormMain.InstanceInit();
			TortadexApplication.SetWorkbench(FormMain.Instance);
			try
			{
				using (var create = new DetailUserCreate())
				{
					create.Show();
					// OK with empty fields opens a message box and leaves DialogResult at None, so
					// the dialog stays open for the filled-in retry.
					var refused = Modal(() => Find<Button>(create, "btnOk").PerformClick());
					Assert.Contains("MessageBox", refused.Window.GetType().Name);
					Assert.Equal(DialogResult.None, create.DialogResult);

					Find<Control>(create, "edit_LOGIN_NAME").Text = "eva.novak";
					Find<Control>(create, "edit_USER_NAME").Text = "Eva Nováková";
					Find<Control>(create, "edit_PASSWORD_NEW").Text = "jaro2026";
					Find<Control>(create, "edit_PASSWORD_NEW_2").Text = "jaro2026";
					Find<Button>(create, "btnOk").PerformClick();
					Assert.Equal(DialogResult.OK, create.DialogResult);
					Assert.StartsWith("u:", create.UID);

					// A user class with no accounts or groups gives empty lists; a double-click there does nothing.
					using (var groups = new FormUserGroups())
					{
						// The private double-click handler is invoked by reflection with a null
						// sender; the test only requires that it throws nothing on empty lists.
						groups.ExecuteFocus(new NamedParams { { "UID", create.UID }, { "UserClass", "web" } });
						groups.GetType().GetMethod("gridControl_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(groups, new object[] { null, EventArgs.Empty });
					}
					using (var webUsers = new FormUsers())
					{
						webUsers.ExecuteFocus(new NamedParams { { "UserClass", "web" } });
						webUsers.GetType().GetMethod("gridControl_DoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(webUsers, new object[] { null, EventArgs.Empty });
					}
				}
				// A new provider logging in as the new user proves the account exists on the
				// server.
				Assert.True(_Server.Connect("eva.novak", "jaro2026").Connected);

				using (var users = new FormUsers())
				{
					users.ExecuteFocus(null);
					users.Show();
					Select(users, "eva.novak");
					// The dialog type follows the row: a user gives DetailUserRename, the
					// administrators group gives DetailUserGroupEdit.
					Assert.IsType<DetailUserRename>(Modal(() => Click(users, "Edit")).Window);
					Select(users, "administrators");
					Assert.IsType<DetailUserGroupEdit>(Modal(() => Click(users, "Edit")).Window);

					// The form's own menu, as the main form merges it into its menu bar.
					Select(users, "eva.novak");
					// Single asserts the form supplies exactly one sub-menu under
					// "DevExpress.Menu".
					var menu = ((DevExpress.XtraBars.BarSubItem[]) users.GetFormInfo()["DevExpress.Menu"]).Single();
					menu.ItemLinks.Cast<DevExpress.XtraBars.BarItemLink>().Single(l => l.Item.Caption == "Block account").Item.PerformClick();
				}
				// After blocking, the same credentials that worked before must now throw
				// CentaurLoginException.
				Assert.Throws<CentaurLoginException>(() => _Server.Connect("eva.novak", "jaro2026"));
			}
			finally
			{
				CentaurProvider.Instance.Connected = false;
			}
		}
	}
}
