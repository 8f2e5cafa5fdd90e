/*
 * Provides modal find and replace dialogs for an ICSharpCode TextEditorControl. Each static
 * Execute registers the editor with SearchReplaceManager, shows a new dialog, and clears the
 * registration in a finally block even if the dialog throws. On Load a dialog copies the shared
 * static SearchOptions (saved position, match flags, strategy, patterns and their history) into
 * its controls. Every button click and the FormClosed event copy the controls back and save them,
 * and this copy always happens before any SearchReplaceManager call. The settings are shared, so
 * changes made in one dialog appear in the other.
 */
namespace Zenrilin.Windows.Forms.TextEditor.SearchAndReplace
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Zenrilin.Windows.Forms;
	using ICSharpCode.TextEditor;

	public class TextEditorFind : RefsForm
	{
		#region Constructors/Destructors

		public TextEditorFind()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		#endregion

		#region Methods

		/// <summary>
		/// ShowDialog blocks until the form closes, so Load and every button handler run while the
		/// editor is still registered. The using block disposes the form before the registration is
		/// cleared.
		/// </summary>
		public static void Execute(TextEditorControl aTextEditor)
		{
			SearchReplaceManager.SetActiveTextEditor(aTextEditor);

			try
			{
				using (TextEditorFind findForm = new TextEditorFind())
				{
					findForm.ShowDialog();
				}
			}
			finally
			{
				SearchReplaceManager.SetActiveTextEditor(null);
			}
		}

		void TextEditorFind_Load(object sender, System.EventArgs e)
		{
			// The current designer-placed Location is passed as the fallback for when no position
			// is stored under this key.
			Location = SearchOptions.Properties.Get<System.Drawing.Point>("FindDialog.Location", this.Location);

			chCase.Checked       = SearchOptions.MatchCase;
			chWholeWord.Checked  = SearchOptions.MatchWholeWord;
			// The index and the enum are cast directly in both directions, so the combo's item
			// order must match SearchStrategyType's numeric values.
			comboMethod.SelectedIndex = (int)SearchOptions.SearchStrategyType;
			edit_TextFind.Text   = SearchOptions.FindPattern;
			edit_TextFind.Items.AddRange(SearchOptions.FindPatterns);
		}

		void TextEditorFind_FormClosed(object sender, FormClosedEventArgs e)
		{
			SearchOptions.Properties.Set<System.Drawing.Point>("FindDialog.Location", Location);
			// Edits are stored even when the dialog is closed with Escape or the Close button, so
			// input typed without searching is kept.
			SetEditsToSearchOptions();
		}

		/// <summary>
		/// Copies the control state into SearchOptions and persists it. Both the Find button and
		/// closing the form call it.
		/// </summary>
		void SetEditsToSearchOptions()
		{
			SearchOptions.SearchStrategyType = (SearchStrategyType)comboMethod.SelectedIndex;
			SearchOptions.MatchCase          = chCase.Checked;
			SearchOptions.MatchWholeWord     = chWholeWord.Checked;

			SearchOptions.FindPattern        = edit_TextFind.Text;

			SearchOptions.PropertiesSave();
		}

		void btn_Find_Click(object sender, System.EventArgs e)
		{
			SetEditsToSearchOptions();

			SearchReplaceManager.InternalTextEditorFindNext(new DummyProgressMonitor());
		}


		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent

		/// <summary>
		/// AcceptButton makes Enter run Find. CancelButton makes Escape press btn_Cancel, whose
		/// DialogResult.Cancel ends ShowDialog.
		/// </summary>
		void InitializeComponent()
		{
			this.label3 = new System.Windows.Forms.Label();
			this.btn_Find = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.chWholeWord = new System.Windows.Forms.CheckBox();
			this.chCase = new System.Windows.Forms.CheckBox();
			this.edit_TextFind = new System.Windows.Forms.ComboBox();
			this.comboMethod = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();

			// 
			// Find
			// 
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 21);
			this.label3.TabIndex = 78;
			this.label3.Text = "Najdi";
			
			// 
			// btn_Find
			// 
			this.btn_Find.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Find.Location = new System.Drawing.Point(312, 8);
			this.btn_Find.Name = "btn_Find";
			this.btn_Find.Size = new System.Drawing.Size(108, 23);
			this.btn_Find.TabIndex = 2;
			this.btn_Find.Text = "Vyhledej  ( další )";
			this.btn_Find.UseVisualStyleBackColor = true;
			this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);

			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Cancel.Location = new System.Drawing.Point(312, 87);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(108, 23);
			this.btn_Cancel.TabIndex = 6;
			this.btn_Cancel.Text = "Zavřít";
			this.btn_Cancel.UseVisualStyleBackColor = true;

			// 
			// chWholeWord
			// 
			this.chWholeWord.AutoSize = true;
			this.chWholeWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chWholeWord.Location = new System.Drawing.Point(8, 40);
			this.chWholeWord.Name = "chWholeWord";
			this.chWholeWord.Size = new System.Drawing.Size(147, 17);
			this.chWholeWord.TabIndex = 3;
			this.chWholeWord.Text = "Vyhledat pouze celé slovo";
			this.chWholeWord.UseVisualStyleBackColor = true;

			// 
			// chCase
			// 
			this.chCase.AutoSize = true;
			this.chCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chCase.Location = new System.Drawing.Point(8, 60);
			this.chCase.Name = "chCase";
			this.chCase.Size = new System.Drawing.Size(179, 17);
			this.chCase.TabIndex = 4;
			this.chCase.Text = "Rozlišovat velká a malá písmena";
			this.chCase.UseVisualStyleBackColor = true;

			// 
			// edit_TextFind
			// 
			this.edit_TextFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.edit_TextFind.FormattingEnabled = true;
			this.edit_TextFind.Location = new System.Drawing.Point(60, 8);
			this.edit_TextFind.Name = "edit_TextFind";
			this.edit_TextFind.Size = new System.Drawing.Size(244, 21);
			this.edit_TextFind.TabIndex = 1;

			// 
			// ComboSearchMode
			// 
			this.comboMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboMethod.FormattingEnabled = true;
			this.comboMethod.Items.AddRange(new object[] {"Normální", "Regulerní výraz", "Maskovací znaky"});
			this.comboMethod.Location = new System.Drawing.Point(136, 88);
			this.comboMethod.Name = "comboMethod";
			this.comboMethod.Size = new System.Drawing.Size(168, 21);
			this.comboMethod.TabIndex = 5;

			// 
			// SearchInfo
			// 
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(8, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 21);
			this.label2.TabIndex = 91;
			this.label2.Text = "Metoda vyhledávání";

			// 
			// TextEditorFind
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AcceptButton = this.btn_Find;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(425, 116);
			this.Controls.Add(this.comboMethod);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edit_TextFind);
			this.Controls.Add(this.chCase);
			this.Controls.Add(this.chWholeWord);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Find);
			this.Controls.Add(this.label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextEditorFind";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Vyhledávání";
			this.TopMost = true;
			
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TextEditorFind_FormClosed);
			
			this.Load += new System.EventHandler(this.TextEditorFind_Load);			

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btn_Find;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.CheckBox chWholeWord;
		private System.Windows.Forms.CheckBox chCase;
		private System.Windows.Forms.ComboBox edit_TextFind;
		private System.Windows.Forms.ComboBox comboMethod;
		private System.Windows.Forms.Label label2;
	}

/**************************************************************************/
/*************************  REPLACE  DIALOG  ******************************/
/**************************************************************************/	
	public class TextEditorReplace : RefsForm
	{
		public TextEditorReplace()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		#region Methods
		public static void Execute(TextEditorControl aTextEditor)
		{
			SearchReplaceManager.SetActiveTextEditor(aTextEditor);

			try
			{
				using (TextEditorReplace findForm = new TextEditorReplace())
				{
					findForm.ShowDialog();
				}
			}
			finally
			{
				SearchReplaceManager.SetActiveTextEditor(null);
			}
		}

		void TextEditorReplace_Load(object sender, System.EventArgs e)
		{
			Location = SearchOptions.Properties.Get<System.Drawing.Point>("ReplaceDialog.Location", this.Location);

			chCase.Checked        = SearchOptions.MatchCase;
			chWholeWord.Checked   = SearchOptions.MatchWholeWord;
			comboMethod.SelectedIndex = (int)SearchOptions.SearchStrategyType;
			edit_TextFind.Text    = SearchOptions.FindPattern;
			edit_TextFind.Items.AddRange(SearchOptions.FindPatterns);
			edit_TextReplace.Text = SearchOptions.ReplacePattern;
			edit_TextReplace.Items.AddRange(SearchOptions.ReplacePatterns);

			// This reads the editor registered by Execute, which is still set because Load runs
			// inside ShowDialog. In-selection mode starts checked only when text is already
			// selected.
			chSelected.Checked   = SearchReplaceManager.ActualTextEditor.ActiveTextAreaControl.SelectionManager.HasSomethingSelected;
		}

		void TextEditorReplace_FormClosed(object sender, FormClosedEventArgs e)
		{
			SearchOptions.Properties.Set<System.Drawing.Point>("ReplaceDialog.Location", Location);
			SetEditsToSearchOptions();
		}

		void SetEditsToSearchOptions()
		{
			SearchOptions.SearchStrategyType = (SearchStrategyType)comboMethod.SelectedIndex;
			SearchOptions.MatchCase          = chCase.Checked;
			SearchOptions.MatchWholeWord     = chWholeWord.Checked;

			SearchOptions.FindPattern        = edit_TextFind.Text;
			SearchOptions.ReplacePattern     = edit_TextReplace.Text;

			SearchOptions.PropertiesSave();
		}

		void btn_ReplaceAll_Click(object sender, System.EventArgs e)
		{
			SetEditsToSearchOptions();

			// Chooses between the selection-only and whole-document variants. Only the
			// whole-document call takes a progress monitor.
			if (chSelected.Checked)
				SearchReplaceManager.InternalTextEditorReplaceAllInSelection();
			else
				SearchReplaceManager.InternalTextEditorReplaceAll(new DummyProgressMonitor());
		}

		/// <summary>
		/// Starts true for each new dialog, because Execute creates a fresh form. After the first
		/// in-selection replace it is cleared, and it is not set back while this form lives.
		/// </summary>
		bool replaceFirst = true;

		void btn_Replace_Click(object sender, System.EventArgs e)
		{
			SetEditsToSearchOptions();
			
			if (chSelected.Checked)
			{
				// The first in-selection replace passes true and every later one passes false.
				// Unchecking and rechecking the box does not restore true.
				SearchReplaceManager.InternalTextEditorReplaceNextInSelection(replaceFirst);
			    
				if (replaceFirst)			    
					replaceFirst = false;
			}
			else
				SearchReplaceManager.InternalTextEditorReplace();
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		void InitializeComponent()
		{
			this.btn_Cancel = new System.Windows.Forms.Button();
			this.btn_Replace = new System.Windows.Forms.Button();
			this.btn_ReplaceAll = new System.Windows.Forms.Button();
			this.chCase = new System.Windows.Forms.CheckBox();
			this.chWholeWord = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.edit_TextFind = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.edit_TextReplace = new System.Windows.Forms.ComboBox();
			this.comboMethod = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chSelected = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Cancel.Location = new System.Drawing.Point(356, 115);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(108, 24);
			this.btn_Cancel.TabIndex = 9;
			this.btn_Cancel.Text = "Zavřít";
			this.btn_Cancel.UseVisualStyleBackColor = true;

			// 
			// btn_Replace
			// 
			this.btn_Replace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Replace.Location = new System.Drawing.Point(356, 8);
			this.btn_Replace.Name = "btn_Replace";
			this.btn_Replace.Size = new System.Drawing.Size(108, 23);
			this.btn_Replace.TabIndex = 3;
			this.btn_Replace.Text = "Nahradit  ( další )";
			this.btn_Replace.UseVisualStyleBackColor = true;
			this.btn_Replace.Click += new System.EventHandler(this.btn_Replace_Click);

			// 
			// btn_ReplaceAll
			// 
			this.btn_ReplaceAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ReplaceAll.Location = new System.Drawing.Point(356, 36);
			this.btn_ReplaceAll.Name = "btn_ReplaceAll";
			this.btn_ReplaceAll.Size = new System.Drawing.Size(108, 23);
			this.btn_ReplaceAll.TabIndex = 4;
			this.btn_ReplaceAll.Text = "Nahradit vše";
			this.btn_ReplaceAll.UseVisualStyleBackColor = true;
			this.btn_ReplaceAll.Click += new System.EventHandler(this.btn_ReplaceAll_Click);

			// 
			// chCase
			// 
			this.chCase.AutoSize = true;
			this.chCase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chCase.Location = new System.Drawing.Point(8, 88);
			this.chCase.Name = "chCase";
			this.chCase.Size = new System.Drawing.Size(179, 17);
			this.chCase.TabIndex = 6;
			this.chCase.Text = "Rozlišovat velká a malá písmena";
			this.chCase.UseVisualStyleBackColor = true;

			// 
			// chWholeWord
			// 
			this.chWholeWord.AutoSize = true;
			this.chWholeWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chWholeWord.Location = new System.Drawing.Point(8, 68);
			this.chWholeWord.Name = "chWholeWord";
			this.chWholeWord.Size = new System.Drawing.Size(147, 17);
			this.chWholeWord.TabIndex = 5;
			this.chWholeWord.Text = "Vyhledat pouze celé slovo";
			this.chWholeWord.UseVisualStyleBackColor = true;

			// 
			// label1 Replace with:
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 36);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(52, 21);
			this.label1.TabIndex = 85;
			this.label1.Text = "Narhadit";

			// 
			// edit_TextFind
			// 
			this.edit_TextFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.edit_TextFind.FormattingEnabled = true;
			this.edit_TextFind.Location = new System.Drawing.Point(60, 8);
			this.edit_TextFind.Name = "edit_TextFind";
			this.edit_TextFind.Size = new System.Drawing.Size(288, 21);
			this.edit_TextFind.TabIndex = 1;

			// 
			// label3 Find what:
			// 
			this.label3.BackColor = System.Drawing.Color.Gainsboro;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(8, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(52, 21);
			this.label3.TabIndex = 87;
			this.label3.Text = "Najdi";

			// 
			// edit_TextReplace
			// 
			this.edit_TextReplace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.edit_TextReplace.FormattingEnabled = true;
			this.edit_TextReplace.Location = new System.Drawing.Point(60, 36);
			this.edit_TextReplace.Name = "edit_TextReplace";
			this.edit_TextReplace.Size = new System.Drawing.Size(288, 21);
			this.edit_TextReplace.TabIndex = 2;

			// 
			// ComboSearchMode
			// 
			this.comboMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboMethod.FormattingEnabled = true;
			this.comboMethod.Items.AddRange(new object[] {"Normální", "Regulerní výraz", "Maskovací znaky"});
			this.comboMethod.Location = new System.Drawing.Point(136, 116);
			this.comboMethod.Name = "comboMethod";
			this.comboMethod.Size = new System.Drawing.Size(212, 21);
			this.comboMethod.TabIndex = 8;

			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Gainsboro;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(8, 116);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(128, 21);
			this.label2.TabIndex = 89;
			this.label2.Text = "Metoda vyhledávání";

			// 
			// chSelected  Found Only in Selection
			// 
			this.chSelected.AutoSize = true;
			this.chSelected.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.chSelected.Location = new System.Drawing.Point(212, 68);
			this.chSelected.Name = "chSelected";
			this.chSelected.Size = new System.Drawing.Size(143, 17);
			this.chSelected.TabIndex = 7;
			this.chSelected.Text = "Pouze ve vybraném textu";
			this.chSelected.UseVisualStyleBackColor = true;

			// 
			// TextEditorReplace
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AcceptButton = this.btn_Replace;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(469, 145);
			this.Controls.Add(this.chSelected);
			this.Controls.Add(this.comboMethod);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.edit_TextReplace);
			this.Controls.Add(this.edit_TextFind);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.chCase);
			this.Controls.Add(this.chWholeWord);
			this.Controls.Add(this.btn_ReplaceAll);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Replace);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextEditorReplace";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nahrazení";
			this.TopMost = true;
			
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TextEditorReplace_FormClosed);
			
			this.Load += new System.EventHandler(this.TextEditorReplace_Load);

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btn_Cancel;
		private System.Windows.Forms.Button btn_Replace;
		private System.Windows.Forms.Button btn_ReplaceAll;
		private System.Windows.Forms.CheckBox chCase;
		private System.Windows.Forms.CheckBox chWholeWord;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox edit_TextFind;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox edit_TextReplace;
		private System.Windows.Forms.ComboBox comboMethod;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox chSelected;
	}
}
