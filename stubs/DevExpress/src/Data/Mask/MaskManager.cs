// Stand-in for the DevExpress WinForms suite: MaskManager, what turns the keys typed into a masked editor into its text.
using System;

namespace DevExpress.Data.Mask
{
    /// <summary>
    /// Holds the text being edited with the caret and selection. The editor hands it the text
    /// and caret before each insertion (SetInitialState) and shows the text and caret after.
    /// </summary>
    public abstract class MaskManager
    {
        /// <summary>The text as it stands now.</summary>
        public abstract string GetCurrentEditText();

        /// <summary>Caret position in the text.</summary>
        public abstract int DisplayCursorPosition { get; }

        /// <summary>The other end of the selection (equal to the caret when nothing is selected).</summary>
        public abstract int DisplaySelectionAnchor { get; }

        /// <summary>Takes the editor's text, caret and selection anchor.</summary>
        public abstract void SetInitialState(string editText, int cursorPosition, int selectionAnchor);

        /// <summary>Puts the typed or pasted text in place of the selection; false when refused.</summary>
        public abstract bool Insert(string insertion);

        public event EventHandler EditTextChanged;

        protected void RaiseEditTextChanged()
        {
            if (EditTextChanged != null) EditTextChanged(this, EventArgs.Empty);
        }
    }
}
