using System;
using System.Collections.ObjectModel;
using Zenrilin;

namespace Hyperion.Schema
{
	/// <summary>
	/// An item of a form's tool bar.
	/// </summary>
	public interface IToolBarItem
	{
		string Caption { get; set; }

		bool Visible { get; set; }

		bool Enabled { get; set; }
	}

	/// <summary>
	/// An item of a form's context menu.
	/// </summary>
	public interface IContextMenuItem : IToolBarItem
	{
	}

	/// <summary>
	/// A command run from a tool bar button or menu item.
	/// </summary>
	public class CommandExecuteEventArgs : EventArgs
	{
		public CommandExecuteEventArgs( NamedParams aParams )
		{
			Params = aParams ?? new NamedParams();
		}

		/// <summary>
		/// The parameters of the item the command was run from.
		/// </summary>
		public NamedParams Params { get; private set; }
	}

	public delegate void CommandExecuteEventHandler( object sender, CommandExecuteEventArgs args );

	/// <summary>
	/// A tool bar button: its caption, image and parameters, and the command it runs.
	/// </summary>
	public class ToolBarButton : IToolBarItem
	{
		private readonly NamedParams _Params = new NamedParams();

		public ToolBarButton()
		{
			Visible = true;
			Enabled = true;
		}

		public string Caption { get; set; }

		public bool Visible { get; set; }

		public bool Enabled { get; set; }

		public IImageResource Image { get; set; }

		/// <summary>
		/// Values the command handler reads back from the button.
		/// </summary>
		public NamedParams Params
		{
			get { return _Params; }
		}

		/// <summary>
		/// The button was pressed (the sender is the button).
		/// </summary>
		public event CommandExecuteEventHandler OnExecute;

		/// <summary>
		/// Runs the command of the button; a disabled or hidden button runs nothing.
		/// </summary>
		public bool Execute()
		{
			var handler = OnExecute;
			if( handler == null || !Enabled || !Visible )
				return false;
			handler( this, new CommandExecuteEventArgs( _Params ) );
			return true;
		}
	}

	/// <summary>
	/// A context menu item.
	/// </summary>
	public class MenuItem : ToolBarButton, IContextMenuItem
	{
	}

	/// <summary>
	/// A tool bar button that opens a list of items.
	/// </summary>
	public class ToolBarSubItems : ToolBarButton
	{
		private readonly Collection<IToolBarItem> _Items = new Collection<IToolBarItem>();

		public Collection<IToolBarItem> Items
		{
			get { return _Items; }
		}
	}

	/// <summary>
	/// A context menu item that opens a sub menu.
	/// </summary>
	public class MenuSubItems : MenuItem
	{
		private readonly Collection<IContextMenuItem> _Items = new Collection<IContextMenuItem>();

		public Collection<IContextMenuItem> Items
		{
			get { return _Items; }
		}
	}
}
