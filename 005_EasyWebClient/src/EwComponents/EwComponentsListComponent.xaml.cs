/*
 * Shows one component's name and its position in parentheses, and reports the component's
 * container identifier and position, with defaults when no data is set.
 */
namespace EasyWeb.Client.EwComponents {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using EasyWeb.Interfaces.EwComponents;

	/// <summary>
	/// Interaction logic for EwComponentsListComponent.xaml
	/// </summary>
	public partial class EwComponentsListComponent : UserControl {
		EwComponentData _ComponentData;

		public EwComponentsListComponent() {

			this.InitializeComponent();
		}

		public EwComponentData ComponentData {
			get { return _ComponentData; }
			set {
				_ComponentData = value;

				// Setting the data refreshes the text blocks right away.
				this.RefreshProperties();
			}
		}

		public void RefreshProperties() {
			this.TextBlockComponentName.Text = _ComponentData.Name;
			// A position of 3 displays as "(3)".
			this.TextBlockComponentPriority.Text = string.Format("({0})", _ComponentData.Position);
		}

		public Boolean IsContainer {
			// This control is never a container.
			get { return false; }
		}

		public String ContainerIdentifier {
			get {
				// Returns an empty string until data is assigned.
				if (_ComponentData != null) {
					return _ComponentData.ContainerIdentifier;
				} else {
					return string.Empty;
				}
			}
		}

		public int Position {
			get {
				// Falls back to 0 when no data is assigned.
				if (_ComponentData != null) {
					return _ComponentData.Position;
				} else {
					return 0;
				}
			}
		}
	}
}
