using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Hyperion.WinFormsCross.Schema
{
	/// <summary>
	/// A schema component that shows a WinForms control in a Hyperion (WPF) form: when the
	/// component is first loaded it hosts <see cref="GetWinFormsControl"/> in a
	/// <see cref="WindowsFormsHost"/>.
	/// </summary>
	public abstract class WinFormsComponentBase : ContentControl
	{
		private WindowsFormsHost _Host;
		private bool _DockFill;

		protected WinFormsComponentBase()
		{
			Loaded += OnComponentLoaded;
			ApplyDockFill();
		}

		/// <summary>
		/// The WinForms control the component shows; asked once, when the component is first loaded.
		/// </summary>
		public abstract System.Windows.Forms.Control GetWinFormsControl();

		/// <summary>
		/// Whether the control fills the room the layout gives the component; otherwise it keeps its
		/// own size at the top left.
		/// </summary>
		public bool DockFill
		{
			get { return _DockFill; }
			set
			{
				_DockFill = value;
				ApplyDockFill();
			}
		}

		private void ApplyDockFill()
		{
			HorizontalAlignment = _DockFill ? HorizontalAlignment.Stretch : HorizontalAlignment.Left;
			VerticalAlignment = _DockFill ? VerticalAlignment.Stretch : VerticalAlignment.Top;
			if( _Host != null )
				ApplyControlSize( _Host.Child );
		}

		private void ApplyControlSize( System.Windows.Forms.Control aControl )
		{
			if( aControl == null || _DockFill )
			{
				Width = double.NaN;
				Height = double.NaN;
			}
			else
			{
				Width = aControl.Width;
				Height = aControl.Height;
			}
		}

		private void OnComponentLoaded( object sender, RoutedEventArgs e )
		{
			if( _Host != null )
				return;
			var control = GetWinFormsControl();
			if( control == null )
				return;
			if( _DockFill )
				control.Dock = System.Windows.Forms.DockStyle.Fill;
			_Host = new WindowsFormsHost { Child = control };
			ApplyControlSize( control );
			Content = _Host;
		}
	}
}
