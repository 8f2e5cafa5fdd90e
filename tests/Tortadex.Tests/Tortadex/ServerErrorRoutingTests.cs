/*
 * Checks that a server failure reported through ErrorHandlingManager opens the box that matches
 * its exception class. ServerException builds the request exception with its class and two message
 * texts in its params. Report raises it while a timer works inside the modal box's own message
 * loop. The timer reads every text of the box through AllTexts, then closes the box so the report
 * call can return.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client;
using Centaur.Data;
using Tortadex.Application;
using Tortadex.CentaurClient;
using Xunit;

namespace Tortadex.Tests.Tortadex
{
	/// <summary>
	/// A server exception reported through ErrorHandlingManager, with the error handling that the
	/// program's CentaurProvider subscribes, ends in the box its exception class asks for.
	/// </summary>
	public class ServerErrorRoutingTests
	{
		/// <summary>
		/// Runs the report, closes the modal box it opens and gives that box with all its texts.
		/// </summary>
		private static (Form Box, string Texts) Report(System.Exception exception)
		{
			Assert.NotNull(CentaurProvider.Instance);
			Form box = null;
			string texts = null;
			// The timer is started before the report because DoException does not return while the
			// modal box is open, and its ticks run inside that box's message loop.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The last open modal form is taken as the box; until one appears, each tick just
				// returns and polling goes on every 50 ms.
				box = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
				if (box == null)
					return;
				timer.Stop();
				texts = string.Join("\n", AllTexts(box));
				box.Close();
			};
			timer.Start();
			ErrorHandlingManager.DoException(exception);
			timer.Dispose();
			return (box, texts);
		}

		private static IEnumerable<string> AllTexts(Control control)
		{
			yield return control.Text;
			foreach (Control child in control.Controls)
				foreach (var text in AllTexts(child))
					yield return text;
		}

		private static CentaurRequestException ServerException(string exceptionClass)
		{
			var exceptionParams = new Params();
			exceptionParams.Add("exception_class", DataType.String, exceptionClass);
			exceptionParams.Add("exception_message", DataType.String, "The record is locked by Eva.");
			exceptionParams.Add("exception_all_messages", DataType.String, "Locked record 42");
			return new CentaurRequestException("Server error", 600, "failed", exceptionParams);
		}

		[Fact]
		public void ExceptionClassChoosesTheBox()
		{
			var message = Report(ServerException("Centaur.Server.CentaurMessageException"));
			Assert.IsType<UserMessageBox>(message.Box);
			Assert.Contains("The record is locked by Eva.", message.Texts);

			var denied = Report(ServerException("Centaur.Server.CentaurPermException"));
			Assert.IsType<AccessDeniedBox>(denied.Box);
			Assert.Contains("The record is locked by Eva.", denied.Texts);

			// Any other class falls to the generic exception box, which shows the full message
			// list instead of the single message.
			var other = Report(ServerException("System.InvalidOperationException"));
			Assert.IsType<ExceptionBox>(other.Box);
			Assert.Contains("Locked record 42", other.Texts);
		}
	}
}
