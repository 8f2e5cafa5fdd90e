/*
 * Checks the shared TortadexApplication from ApplicationFixture as Initialize left it: alias
 * expansion, the config handler run, the reset configuration file and a refused second Initialize.
 * It also round-trips a FileStateStorage, creates and activates a profile, and registers this
 * assembly's plug-in actions to run them. All tests share one static application, so what one
 * registers or creates stays for the others in the collection.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Tortadex.Application.Profiles;
using Xunit;
using Zenrilin;
using Zenrilin.Xml;

namespace Tortadex.Tests.Tortadex
{
	/// <summary>
	/// The application core as Global starts it: configuration, state storage, profiles and the
	/// actions of a plug-in module.
	/// </summary>
	[Collection("application")]
	public class ApplicationTests
	{
		private readonly ApplicationFixture _Application;

		public ApplicationTests(ApplicationFixture application)
		{
			_Application = application;
		}

		[Fact]
		public void InitializeResolvesAliasesRunsHandlersAndResetsCorruptConfiguration()
		{
			var dataPath = _Application.DataPath;
			// Worked example: {:archive:} expands to {:reports:}old/, that to
			// {:app_data:}out/reports/old/, and {:app_data:} to DataPath, giving DataPath +
			// "out/reports/old/x.dat"; an unknown alias is left as written.
			Assert.Equal(dataPath + "out/reports/old/x.dat", TortadexApplication.TranslatePath("{:archive:}x.dat"));
			Assert.Equal("{:unknown:}x", TortadexApplication.TranslatePath("{:unknown:}x"));
			Assert.Equal("Tortadex tests", TortadexApplication.ApplicationName);

			// Only one of the two handler entries ran, and the element it got has the reports
			// child, so it was the entry naming the assembly.
			Assert.Equal(1, RecordingConfigHandler.Configured);
			Assert.True(RecordingConfigHandler.Element.Element("reports").GetAttributeBoolean("preview_in_work_tab"));

			// Trim allows a trailing newline in the written identifier file.
			Assert.Equal(TortadexApplication.ApplicationIdentifier, File.ReadAllText(dataPath + "application_identifier").Trim());
			Assert.Equal("icarus_global_configuration", XDocument.Load(dataPath + "configuration.xml").Root.Name);
			Assert.Throws<TortadexException>(() => TortadexApplication.Initialize(new XDocument(new XElement("application"))));
		}

		[Fact]
		public void StateStorageKeepsValuesAndStoresCryptedOnesHidden()
		{
			var file = _Application.DataPath + "states/user_states.xml";
			var storage = new FileStateStorage("state_storage");
			storage.OpenStorage(file);
			storage.Write("/forms/main/position", "left", 40);
			storage.Write("/forms/main/position", "maximized", true);
			storage.Write("/centaur_connection", "loginname", "eva");
			storage.WriteCrypted("/centaur_connection", "password", "Tajné heslo");
			storage.Flush();

			// The raw file must not hold the plain password, yet a second storage opened on the
			// same file decrypts it, so the value survives Flush.
			Assert.DoesNotContain("Tajné heslo", File.ReadAllText(file));
			var read = new FileStateStorage("state_storage");
			read.OpenStorage(file);
			Assert.Equal(40, read.ReadInt("/forms/main/position", "left", 0));
			Assert.True(read.ReadBool("/forms/main/position", "maximized", false));
			Assert.Equal("eva", read.ReadString("/centaur_connection", "loginname", ""));
			Assert.Equal("Tajné heslo", read.ReadStringCrypted("/centaur_connection", "password", ""));
			// A key never written gives back the caller's default, 7.
			Assert.Equal(7, read.ReadInt("/forms/main/position", "width", 7));
		}

		[Fact]
		public void ProfileIsCreatedOnceReopenedAndChecksItsPassword()
		{
			var profile = TortadexApplication.Profiles.CreateProfile("Eva");
			// A login differing only in case is refused with null, and the lookup by "eva" finds
			// "Eva", while CheckPassword treats case as significant.
			Assert.Null(TortadexApplication.Profiles.CreateProfile("EVA"));
			profile.SetPassword("s3cret");
			Assert.Equal(32, profile.IdentityId.Length);

			// A fresh ProfilesIndex, not TortadexApplication.Profiles, so the profile must be
			// found from what CreateProfile and SetPassword stored.
			var reloaded = new ProfilesIndex().GetProfileByLoginName("eva");
			Assert.True(reloaded.CheckPassword("s3cret"));
			Assert.False(reloaded.CheckPassword("S3cret"));
			Assert.DoesNotContain("s3cret", File.ReadAllText(reloaded.ProfilePath + "user_info.xml"));

			Assert.True(TortadexApplication.SetActiveProfile("Eva", "s3cret"));
			TortadexApplication.ActiveProfile.State.Write("/forms/main", "state", "open");
			// FlushChanges must come before user_states.xml is read, or the written state may not
			// be in the file yet.
			TortadexApplication.ActiveProfile.FlushChanges();
			Assert.Contains("open", File.ReadAllText(reloaded.ProfilePath + "user_states.xml"));
			Assert.False(TortadexApplication.SetActiveProfile("Eva", "wrong"));
		}

		[Fact]
		public void ModuleActionsAreRegisteredAndRun()
		{
			// Registration sits between BeginCompositionCatalogueRecompose and
			// EndCompositionCatalogueRecompose, and the actions are looked up only after End.
			TortadexApplication.BeginCompositionCatalogueRecompose();
			TortadexApplication.RegisterPluginAssembly(typeof(SampleAction).Assembly);
			TortadexApplication.EndCompositionCatalogueRecompose();

			Assert.True(TortadexApplication.ExecuteAction(typeof(SampleAction), new NamedParams("item", 5)));
			Assert.Equal(5, SampleAction.LastItem);

			// The server action is found by the GUID in its attribute and is the same object found
			// by class; Execute with no parameters runs its static PluginActionExecute.
			var server = TortadexApplication.Actions.FindAction("{6d1d7a8e-2a36-4c55-9e0c-5b6a9b1f0c11}");
			Assert.Same(TortadexApplication.Actions.FindActionByClass(typeof(SampleServerAction)), server);
			Assert.True(server.Execute());
			Assert.True(SampleServerAction.Ran);
		}
	}

	/// <summary>
	/// ActionsNavigatorTests also expects this attribute's path as the action's menu path in the
	/// navigator.
	/// </summary>
	[PluginAction("Tests/Sample action")]
	public class SampleAction : IActionClass
	{
		/// <summary>
		/// Static because ExecuteAction gets only the type, so the test never holds the instance
		/// that runs.
		/// </summary>
		public static object LastItem;

		public bool CanExecute(NamedParams contextParams) { return true; }

		public bool Execute(NamedParams contextParams)
		{
			LastItem = contextParams["item"];
			return true;
		}
	}

	[PluginActionServer("{6d1d7a8e-2a36-4c55-9e0c-5b6a9b1f0c11}")]
	public class SampleServerAction
	{
		public static bool Ran;

		public static bool PluginActionExecute(NamedParams contextParams)
		{
			Ran = true;
			return true;
		}
	}
}
