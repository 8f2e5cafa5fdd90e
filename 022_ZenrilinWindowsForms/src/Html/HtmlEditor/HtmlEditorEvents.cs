using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms.Html.HtmlEditor
{
	/// <summary>
	/// A navigation the editor is about to make (a link followed in the view, LoadUrl); setting
	/// Cancel stops it.
	/// </summary>
	public class BeforeNavigateEventArgs : CancelEventArgs
	{
		public BeforeNavigateEventArgs(string aUrl)
		{
			Url = aUrl;
		}

		public string Url { get; private set; }
	}

	public delegate void BeforeNavigateEventHandler(object s, BeforeNavigateEventArgs e);

	/// <summary>
	/// A key combination with Ctrl, Alt or Shift+Insert, before the editor acts on it; setting
	/// e.Handled stops the editor's own handling.
	/// </summary>
	public delegate void BeforeShortcutEventHandler(HtmlEditor sender, KeyEventArgs e);

	/// <summary>
	/// The document's readyState changed: "loading" while a document is read, "interactive" when
	/// its tree is there, "complete" when the editor shows it.
	/// </summary>
	public class ReadyStateChangedEventArgs : EventArgs
	{
		public ReadyStateChangedEventArgs(string aReadyState)
		{
			ReadyState = aReadyState;
		}

		public string ReadyState { get; private set; }
	}

	public delegate void ReadyStateChangedHandler(object sender, ReadyStateChangedEventArgs e);

	/// <summary>
	/// An event of the document (e.g. "selectionchange").
	/// </summary>
	public class HtmlEventArgs : EventArgs
	{
		public HtmlEventArgs(IHTMLEventObj aEvent)
		{
			Event = aEvent;
		}

		public IHTMLEventObj Event { get; private set; }
	}

	/// <summary>
	/// A key typed in the document.
	/// </summary>
	public class HtmlKeyPressEventArgs : EventArgs
	{
		public HtmlKeyPressEventArgs(IHTMLEventObj aHtmlEventObject)
		{
			HtmlEventObject = aHtmlEventObject;
		}

		public IHTMLEventObj HtmlEventObject { get; private set; }
	}

	/// <summary>
	/// The selection or the content changed, so tool states (bold, alignment...) may be different.
	/// </summary>
	public class HtmlUpdateUIEventArgs : EventArgs
	{
	}

	/// <summary>
	/// One event of the document.
	/// </summary>
	internal class HtmlEventObj : IHTMLEventObj
	{
		internal HtmlEventObj(string aEventType, IHTMLElement aSrcElement, Keys aModifiers, int aKeyCode)
		{
			EventType = aEventType;
			srcElement = aSrcElement;
			AltKey = (aModifiers & Keys.Alt) == Keys.Alt;
			ShiftKey = (aModifiers & Keys.Shift) == Keys.Shift;
			CtrlKey = (aModifiers & Keys.Control) == Keys.Control;
			keyCode = aKeyCode;
		}

		public string EventType { get; private set; }

		public IHTMLElement srcElement { get; private set; }

		public bool AltKey { get; private set; }

		public bool ShiftKey { get; private set; }

		public bool CtrlKey { get; private set; }

		public int keyCode { get; private set; }
	}
}
