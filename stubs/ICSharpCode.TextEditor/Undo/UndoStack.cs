// Stand-in for ICSharpCode.TextEditor (no registry serves it here): undo and redo of document changes.
namespace ICSharpCode.TextEditor.Undo
{
	using System;
	using System.Collections.Generic;
	using ICSharpCode.TextEditor.Document;

	/// <summary>
	/// Undo and redo of a document's changes. Each change is one step, or all the changes made
	/// between <see cref="StartUndoGroup"/> and the matching <see cref="EndUndoGroup"/> are.
	/// </summary>
	public class UndoStack
	{
		/// <summary>
		/// One change: at Offset, RemovedText was replaced by InsertedText.
		/// </summary>
		class TextChange
		{
			public int Offset;
			public string RemovedText;
			public string InsertedText;
		}

		readonly IDocument document;
		readonly Stack<List<TextChange>> undostack = new Stack<List<TextChange>>();
		readonly Stack<List<TextChange>> redostack = new Stack<List<TextChange>>();
		List<TextChange> openGroup;
		int groupDepth;
		bool replaying;

		public UndoStack(IDocument document)
		{
			this.document = document;
		}

		/// <summary>
		/// Raised when a step has been added to the stack.
		/// </summary>
		public event EventHandler OperationPushed;

		public event EventHandler ActionUndone;

		public event EventHandler ActionRedone;

		public bool CanUndo
		{
			get { return undostack.Count > 0; }
		}

		public bool CanRedo
		{
			get { return redostack.Count > 0; }
		}

		public void StartUndoGroup()
		{
			if (groupDepth++ == 0)
				openGroup = new List<TextChange>();
		}

		public void EndUndoGroup()
		{
			if (groupDepth == 0)
				throw new InvalidOperationException("There are no open undo groups");
			if (--groupDepth == 0)
			{
				List<TextChange> group = openGroup;
				openGroup = null;
				if (group.Count > 0)
					PushStep(group);
			}
		}

		/// <summary>
		/// Records a change of the document; called by the document. Changes made while a step is
		/// being undone or redone are that step's own and are not recorded.
		/// </summary>
		internal void Push(int offset, string removedText, string insertedText)
		{
			if (replaying)
				return;
			TextChange change = new TextChange { Offset = offset, RemovedText = removedText, InsertedText = insertedText };
			if (openGroup != null)
				openGroup.Add(change);
			else
				PushStep(new List<TextChange> { change });
		}

		public void Undo()
		{
			if (undostack.Count == 0)
				return;
			List<TextChange> step = undostack.Pop();
			replaying = true;
			try
			{
				for (int i = step.Count - 1; i >= 0; --i)
					document.Replace(step[i].Offset, step[i].InsertedText.Length, step[i].RemovedText);
			}
			finally
			{
				replaying = false;
			}
			redostack.Push(step);
			if (ActionUndone != null)
				ActionUndone(this, EventArgs.Empty);
		}

		public void Redo()
		{
			if (redostack.Count == 0)
				return;
			List<TextChange> step = redostack.Pop();
			replaying = true;
			try
			{
				foreach (TextChange change in step)
					document.Replace(change.Offset, change.RemovedText.Length, change.InsertedText);
			}
			finally
			{
				replaying = false;
			}
			undostack.Push(step);
			if (ActionRedone != null)
				ActionRedone(this, EventArgs.Empty);
		}

		/// <summary>
		/// Forgets every step, as when the document gets new content.
		/// </summary>
		public void ClearAll()
		{
			undostack.Clear();
			redostack.Clear();
		}

		void PushStep(List<TextChange> step)
		{
			undostack.Push(step);
			redostack.Clear();
			if (OperationPushed != null)
				OperationPushed(this, EventArgs.Empty);
		}
	}
}
