/*
 * Base form for detail editors. It records the action and execute info passed to Execute or
 * ExecuteFocus, and it maps keyboard shortcuts onto overridable hot key hooks that do nothing
 * here. Subclasses override the hooks and execute methods to supply the real behaviour. The form
 * starts with a fixed dialog border, and ExecuteState starts out null.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Zenrilin;
using Tortadex;


namespace Tortadex.Application.DetailEditors
{
    /// <summary>
    /// Base detail editor form
    /// </summary>
    public class DetailEditorFormBase : PluginForm, IDetailEditorForm
    {
        private DetailEditorFormExecuteType _FormExecuteType;
		private IDetailEditorExecuteInfo _ExecuteInfo;
		private DetailEditorAction _Action = DetailEditorAction.Create;

        public DetailEditorFormBase()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            ExecuteState = null;
        }

        [Category("Tortadex Detail Editor")]
        [Description("Specifies form execute method (Ditalog, MdiForm)")]
        [DefaultValue(DetailEditorFormExecuteType.MdiForm)]
        public virtual DetailEditorFormExecuteType FormExecuteType
        {
            get { return _FormExecuteType; }
            set { _FormExecuteType = value; }
        }

		/// <summary>
		/// Current editor action
		/// </summary>
		[Browsable(false)]
		public DetailEditorAction Action
		{
			get { return _Action; }
			protected set { _Action = value; }
		}

		/// <summary>
		/// Current editor execute info
		/// </summary>
		[Browsable(false)]
		public IDetailEditorExecuteInfo ExecuteInfo
		{
			get { return _ExecuteInfo; }
			protected set { _ExecuteInfo = value; }
		}

		/// <summary>
		/// This returns true without doing any other work. An override that calls it keeps Action
		/// and ExecuteInfo in step with the current request.
		/// </summary>
		public virtual bool Execute(DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams)
		{
			_Action = aAction;
			_ExecuteInfo = aExecuteInfo;
			return true;
		}

		public virtual bool ExecuteFocus(DetailEditorAction aAction, IDetailEditorExecuteInfo aExecuteInfo, NamedParams aParams)
		{
			_Action = aAction;
			_ExecuteInfo = aExecuteInfo;
			return true;
		}

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
			var ke = new KeyEventArgs(keyData);

			// Ctrl+W without Shift or Alt triggers cancel. Returning true marks the key as
			// handled, so the base form does not process it further.
			if (ke.KeyCode == Keys.W && !ke.Shift && ke.Control && !ke.Alt)
			{
				editor_HotKeyCancel();
				return true;
			}
			else
			if (ke.KeyCode == Keys.S && ke.Control && !ke.Alt)
			{
				// Ctrl+Shift+S runs the save-only hook, and plain Ctrl+S runs the OK hook.
				if (ke.Shift)
				{
					editor_HotKeySaveOnly();
				}
				else
				{
					editor_HotKeyOk();
				}
				return true;
			}
			else
			if (ke.KeyCode == Keys.F2 && !ke.Shift && !ke.Control && !ke.Alt)
			{
				// F2 pressed alone is a second shortcut for saving only.
				editor_HotKeySaveOnly();
				return true;
			}

			// Any other key combination goes on to normal form key processing.
			return base.ProcessCmdKey(ref msg, keyData);
        }

		[Browsable(false)]
		public NamedParams ExecuteState { get; protected set; }

		protected virtual void editor_HotKeyCancel()
		{
		}

		protected virtual void editor_HotKeyOk()
		{
		}

		protected virtual void editor_HotKeySaveOnly()
		{
		}
	}

}
