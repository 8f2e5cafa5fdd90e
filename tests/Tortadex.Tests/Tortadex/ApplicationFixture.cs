/*
 * Gives every test in the "application" collection one shared TortadexApplication, set up once
 * before them. The fixture makes a unique temp data folder and writes a truncated
 * configuration.xml into it. It then points TortadexApplication.DataPath at the folder and calls
 * Initialize with an inline document holding two chained path aliases and two
 * RecordingConfigHandler entries.
 */
using System;
using System.IO;
using System.Xml.Linq;
using Tortadex.Application;
using Xunit;

namespace Tortadex.Tests.Tortadex
{
	/// <summary>
	/// xUnit gives all classes marked [Collection("application")] this one ApplicationFixture and
	/// runs them one at a time.
	/// </summary>
	[CollectionDefinition("application")]
	public class ApplicationCollection : ICollectionFixture<ApplicationFixture>
	{
	}

	/// <summary>
	/// TortadexApplication initialized once per process, as Global does, on a fresh data folder
	/// whose configuration.xml is corrupt.
	/// </summary>
	public sealed class ApplicationFixture
	{
		/// <summary>
		/// The trailing separator lets file names be appended by plain concatenation, here and in
		/// ApplicationTests.
		/// </summary>
		public readonly string DataPath = Path.Combine(Path.GetTempPath(), "tortadex-test-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

		public ApplicationFixture()
		{
			Directory.CreateDirectory(DataPath);
			// The XML stops mid-element, so it cannot parse; ApplicationTests asserts that
			// Initialize left a readable file rooted at icarus_global_configuration.
			File.WriteAllText(DataPath + "configuration.xml", "<icarus_global_configuration><centaur_connection");
			var configuration = XDocument.Parse(
				"<application name='Tortadex tests'>" +
				"<paths><path name='reports' value='{:app_data:}out/reports/'/><path name='archive' value='{:reports:}old/'/></paths>" +
				"<config_handlers>" +
				"<handler class='Tortadex.Tests.Tortadex.RecordingConfigHandler, Tortadex.Tests'><reports preview_in_work_tab='true'/></handler>" +
				"<handler class='Tortadex.Tests.Tortadex.RecordingConfigHandler'/>" +
				"</config_handlers></application>");
			TortadexApplication.DataPath = DataPath;
			TortadexApplication.Initialize(configuration);
		}
	}

	public class RecordingConfigHandler : IMainConfigHandler
	{
		/// <summary>
		/// Static so the test can read what Initialize did; ApplicationTests expects 1 although two
		/// entries name this class.
		/// </summary>
		public static int Configured;
		public static XElement Element;

		public void Configure(XElement aElement)
		{
			Configured++;
			Element = aElement;
		}
	}
}
