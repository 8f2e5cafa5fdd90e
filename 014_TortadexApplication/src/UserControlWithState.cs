using System;
using System.Linq;
using System.ComponentModel;
using Tortadex.Application.StateStorage;
using Zenrilin.Windows.Forms;

namespace Tortadex.Application
{
	/// <summary>
	/// User control with state storage
	/// </summary>
	public class UserControlWithState : RefsUserControl, IStateStorageContainer
	{
		#region Construction & finalization
		/// <summary>
		/// State is read on the Load event and written back on Dispose, so a control that is never
		/// loaded never writes its state.
		/// </summary>
		public UserControlWithState()
		{
			this.Load += this.UserControlWithState_Load;

			StateAutoWrite = true;
			StateAutoRead = true;
		}

		protected override void Dispose(bool disposing)
		{
			// A control disposed before Load never read its state, so writing here would overwrite
			// stored values with defaults.
			if(_userControlLoaded)
			{
				if(StateAutoWrite)
				{
					StateWrite();
				}
			}
			// The base Dispose runs after the write so the handlers can still read values from
			// child controls.
			base.Dispose(disposing);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Automaticaly save data to state storage on dispose.
		/// </summary>
		[Category("Tortadex")]
		[DefaultValue(true)]
		public bool StateAutoWrite { get; set; }

		/// <summary>
		/// Automaticaly read data for state storage.
		/// </summary>
		[Category("Tortadex")]
		[DefaultValue(true)]
		public bool StateAutoRead { get; set; }

		/// <summary>
		/// Get path prifix that help to generate unique stored variable names. 
		/// Standard prefix is: /forms/FullClassName/
		/// </summary>
		public virtual string StateReadWritePrefix { get { return StateSubTreeReadWrite.GetStandardNamespacePrefix(this); } }

		/// <summary>
		/// Create instance of class for read and write data to storage.
		/// </summary>
		/// <returns>Storage class.</returns>
		public IStateReadWrite CreateStateReadWriteClass()
		{
			return new StateSubTreeReadWrite(this.StateReadWritePrefix);
		}
		#endregion

		#region Events

		/// <summary>
		/// Read data from state storage container event.
		/// </summary>
		[Category("Tortadex")]
		[Description("Visual states storage - Read state")]
		public event OnStateReadHandler OnStateRead;

		/// <summary>
		/// Write data to state storage container event.
		/// </summary>
		[Category("Tortadex")]
		[Description("Visual states storage - Write state")]
		public event OnStateWriteHandler OnStateWrite;

		#endregion


		#region Public methods

		/// <summary>
		/// Raises OnStateRead with storage scoped to StateReadWritePrefix; skipped in design mode
		/// so the designer never touches a profile.
		/// </summary>
		public void StateRead()
		{
			if (!TortadexApplication.DesignMode)
			{
				IStateReadWrite state = this.CreateStateReadWriteClass();
				if (OnStateRead != null)
				{
					StateReadWriteEventArgs args = new StateReadWriteEventArgs(this, state);
					OnStateRead(args);
				}
			}
		}

		/// <summary>
		/// Unlike StateRead, this flushes the storage even with no handler attached, so any pending
		/// changes in the shared profile storage are saved.
		/// </summary>
		public void StateWrite()
		{
			if (!TortadexApplication.DesignMode)
			{
				IStateReadWrite state = this.CreateStateReadWriteClass();
				if (OnStateWrite != null)
				{
					StateReadWriteEventArgs args = new StateReadWriteEventArgs(this, state);
					OnStateWrite(args);
				}
				state.Flush();
			}
		}

		#endregion


		#region protected & private methods
		private void UserControlWithState_Load(object sender, EventArgs e)
		{
			if(this.StateAutoRead)
			{
				this.StateRead();
			}

			// Set after the read, so a read that throws leaves the control marked unloaded and
			// Dispose will not write.
			_userControlLoaded = true;
		}

		#endregion




		private bool _userControlLoaded = false;
	}
}
