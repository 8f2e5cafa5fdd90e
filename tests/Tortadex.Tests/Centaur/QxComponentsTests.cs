using Centaur.Client;
using Centaur.Client.Qx;
using Tortadex.Tests.Server;
using Xunit;

namespace Tortadex.Tests.Centaur
{
	/// <summary>
	/// The Qx components (002) against the server stand-in, through a module provider as the
	/// screens' designers set them up.
	/// </summary>
	public class QxComponentsTests : IClassFixture<ServerFixture>
	{
		private readonly ServerFixture _Server;

		public QxComponentsTests(ServerFixture server)
		{
			_Server = server;
		}

		[Fact]
		public void RecordTypeSetBeforeConnectingFetchesTheFieldsOnceConnected()
		{
			// As InitializeComponent does: the record type is set while the provider has no connection yet.
			var module = new QxModuleProvider("ew_system");
			var record = new QxDataRecord { QxModuleProvider = module, RecordType = "EwSysImportMime" };
			Assert.Null(record.FindFieldByName("Mime"));

			module.Connection = _Server.Connect("admin", "tortadex");
			record.InitNew();
			Assert.NotNull(record.FindFieldByName("Mime"));
		}

		[Fact]
		public void ReportThatFailsIsNotReportedAsGenerated()
		{
			var module = new QxModuleProvider("ew_system") { Connection = _Server.Connect("admin", "tortadex") };
			var report = new QxReport(module, "NoSuchReport") { ErrorHandling = CentaurErrorHandling.None };
			bool generated = false;
			report.ReportGeneratedSuccessfully += r => generated = true;

			report.ExecuteGenerateReport();

			Assert.False(generated);
			Assert.Equal(404, report.ResponseCode);
			Assert.Contains("qx_report_generate", report.ResponseMessage);
		}
	}
}
