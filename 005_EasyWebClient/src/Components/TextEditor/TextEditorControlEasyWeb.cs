/*
 * A text editor control that drops the base editor's Ctrl+X, Ctrl+C and Ctrl+V handling and adds
 * PasteText, which replaces any selection with given text as one undo step.
 */
using System.Collections.Generic;

using System.Windows.Forms;

using Tortadex.CentaurClient;

using ICSharpCode.TextEditor;

using Zenrilin;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.TextEditor
{
    public class TextEditorControlEasyWeb : ICSharpCode.TextEditor.TextEditorControl
    {

        public TextEditorControlEasyWeb() : base()
        {
            // Removing these keys from the edit-action table stops the base control handling them
            // itself.
            editactions.Remove(Keys.X | Keys.Control); // 剪切
            editactions.Remove(Keys.C | Keys.Control); // 复制
            editactions.Remove(Keys.V | Keys.Control); // 粘贴

            editactions.Remove(Keys.LButton | Keys.MButton | Keys.Back | Keys.Space | Keys.Shift);
        }


        public void PasteText(string aText)
        {
            var textArea = this.ActiveTextAreaControl.TextArea;
            // Grouping lets one undo revert both removal and insertion; finally closes the group
            // even if insertion throws.
            textArea.Document.UndoStack.StartUndoGroup();
            try
            {
                if (textArea.SelectionManager.HasSomethingSelected)
                {
                    // Moving the caret to the selection start first makes the text land where the
                    // selection was.
                    textArea.Caret.Position = textArea.SelectionManager.SelectionCollection[0].StartPosition;
                    textArea.SelectionManager.RemoveSelectedText();
                }
                textArea.InsertString(aText);
            }
            finally
            {
                textArea.Document.UndoStack.EndUndoGroup();
            }
        }
    }
}
