/*
 * Carries the details of one data class item change to anyone listening for item update events.
 */
using System;
using Zenrilin;


namespace Tortadex.Application.DetailEditors
{
	/// <summary>
	/// Event data for data class item update
	/// </summary>
	public class DataClassItemUpdatedEventArgs : EventArgs
	{
		public DataClassItemUpdatedEventArgs()
		{
			// By default the update type is Changed and the class name is empty. Item data, prior
			// data, id and editor info stay null until they are assigned.
			UpdateType = DataClassItemUpdateType.Changed;
			DataClassName = string.Empty;
		}

		public DataClassItemUpdateType UpdateType { get; set; }

		public NamedParams ItemData { get; set; }

		public NamedParams ItemDataBefore { get; set; }

		public object ItemId { get; set; }

		public DetailEditorInfo DetailEditorInfo { get; set; }

		public string DataClassName { get; set; }
	}
}
