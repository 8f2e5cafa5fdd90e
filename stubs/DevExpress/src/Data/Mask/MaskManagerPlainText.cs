// Stand-in for the DevExpress WinForms suite: MaskManagerPlainText and MaskManagerPlainTextState, the mask manager that takes any text.
using System;

namespace DevExpress.Data.Mask
{
    /// <summary>The text with its caret and selection anchor at one moment.</summary>
    public class MaskManagerPlainTextState
    {
        public MaskManagerPlainTextState(string editText, int cursorPosition, int selectionAnchor)
        {
            EditText = editText ?? string.Empty;
            CursorPosition = Math.Max(0, Math.Min(cursorPosition, EditText.Length));
            SelectionAnchor = Math.Max(0, Math.Min(selectionAnchor, EditText.Length));
        }

        public string EditText { get; private set; }

        public int CursorPosition { get; private set; }

        public int SelectionAnchor { get; private set; }
    }

    /// <summary>Inserts whatever is typed in place of the selection; subclasses may change the insertion first.</summary>
    public class MaskManagerPlainText : MaskManager
    {
        MaskManagerPlainTextState _CurrentState = new MaskManagerPlainTextState(string.Empty, 0, 0);

        public MaskManagerPlainTextState CurrentState
        {
            get { return _CurrentState; }
        }

        public override string GetCurrentEditText()
        {
            return _CurrentState.EditText;
        }

        public override int DisplayCursorPosition
        {
            get { return _CurrentState.CursorPosition; }
        }

        public override int DisplaySelectionAnchor
        {
            get { return _CurrentState.SelectionAnchor; }
        }

        public override void SetInitialState(string editText, int cursorPosition, int selectionAnchor)
        {
            _CurrentState = new MaskManagerPlainTextState(editText, cursorPosition, selectionAnchor);
        }

        public override bool Insert(string insertion)
        {
            insertion = insertion ?? string.Empty;
            string text = _CurrentState.EditText;
            int start = Math.Min(_CurrentState.CursorPosition, _CurrentState.SelectionAnchor);
            int end = Math.Max(_CurrentState.CursorPosition, _CurrentState.SelectionAnchor);
            string result = text.Substring(0, start) + insertion + text.Substring(end);
            int caret = start + insertion.Length;
            _CurrentState = new MaskManagerPlainTextState(result, caret, caret);
            RaiseEditTextChanged();
            return true;
        }
    }
}
