/*
 * Pairs an output name with its console for TextOutputControl's combo box; ToString returns the
 * name, which serves as both the display text and the lookup key.
 */
using Zenrilin;
using Zenrilin.Windows.Forms;

namespace Zenrilin.Windows.Forms.TextOutput
{
	public class TextOutputInfo
	{
		private string _OutputName;
		private TextOutputConsole _OutputConsole;

		public TextOutputInfo(string aOutputName, TextOutputConsole aOutputConsole)
		{
			_OutputConsole = aOutputConsole;
			_OutputName = aOutputName;
		}

		public TextOutputConsole OutputConsole
		{
			get { return _OutputConsole; }
		}

		public string OutputName
		{
			get { return _OutputName; }
		}

		public override string ToString()
		{
			return _OutputName;
		}
	}
}
