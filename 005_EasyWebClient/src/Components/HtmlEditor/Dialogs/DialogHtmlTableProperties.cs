using System;
using System.Windows.Forms;

namespace EasyWeb.Client.Components.HtmlEditor.Dialogs
{
	/// <summary>
	/// Properties of an HTML table. For a new table it asks for the numbers of rows and columns and
	/// whether the first row and column are headers; for both new and existing tables for the width
	/// and the style class (chosen from the classes the page's styles define for tables, or typed).
	/// </summary>
	public class DialogHtmlTableProperties : Form
	{
		private readonly bool _CreateNew;
		private readonly NumericUpDown editRows;
		private readonly NumericUpDown editColumns;
		private readonly CheckBox editFirstRowHeader;
		private readonly CheckBox editFirstColumnHeader;
		private readonly TextBox editWidth;
		private readonly ComboBox editCssClass;

		public DialogHtmlTableProperties(bool aCreateNew)
		{
			_CreateNew = aCreateNew;
			Text = "Table";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;

			int y = 10;
			editRows = new NumericUpDown { Minimum = 1, Maximum = 1000, Value = 1 };
			editColumns = new NumericUpDown { Minimum = 1, Maximum = 20, Value = 1 };
			editFirstRowHeader = new CheckBox { Text = "First row as header", AutoSize = true };
			editFirstColumnHeader = new CheckBox { Text = "First column as header", AutoSize = true };
			editWidth = new TextBox();
			editCssClass = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };

			if (aCreateNew)
			{
				AddRow("Rows", editRows, ref y);
				AddRow("Columns", editColumns, ref y);
				editFirstRowHeader.Location = new System.Drawing.Point(120, y); Controls.Add(editFirstRowHeader); y += 24;
				editFirstColumnHeader.Location = new System.Drawing.Point(120, y); Controls.Add(editFirstColumnHeader); y += 28;
			}
			AddRow("Width", editWidth, ref y);
			AddRow("Style class", editCssClass, ref y);

			var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(140, y + 4) };
			var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(221, y + 4) };
			Controls.Add(btnOk);
			Controls.Add(btnCancel);
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			ClientSize = new System.Drawing.Size(306, y + 36);
		}

		private void AddRow(string aCaption, Control aEdit, ref int y)
		{
			Controls.Add(new Label { Text = aCaption, AutoSize = true, Location = new System.Drawing.Point(10, y + 3) });
			aEdit.Location = new System.Drawing.Point(120, y);
			aEdit.Width = 176;
			Controls.Add(aEdit);
			y += 28;
		}

		public int RowCount
		{
			get { return (int)editRows.Value; }
			set { editRows.Value = Math.Max(editRows.Minimum, Math.Min(editRows.Maximum, value)); }
		}

		public int ColumnCount
		{
			get { return (int)editColumns.Value; }
			set { editColumns.Value = Math.Max(editColumns.Minimum, Math.Min(editColumns.Maximum, value)); }
		}

		/// <summary>
		/// Null when the dialog edits an existing table, which has no such choice.
		/// </summary>
		public bool? FirstRowAsHeader
		{
			get { return _CreateNew ? editFirstRowHeader.Checked : (bool?)null; }
			set { editFirstRowHeader.Checked = value.GetValueOrDefault(); }
		}

		public bool? FirstColumnAsHeader
		{
			get { return _CreateNew ? editFirstColumnHeader.Checked : (bool?)null; }
			set { editFirstColumnHeader.Checked = value.GetValueOrDefault(); }
		}

		/// <summary>
		/// The CSS width as typed, for example "100%" or "600px"; empty leaves it to the editor.
		/// </summary>
		public string TableWidth
		{
			get { return editWidth.Text.Trim(); }
			set { editWidth.Text = value ?? string.Empty; }
		}

		public string CssClass
		{
			get { return editCssClass.Text.Trim(); }
			set { editCssClass.Text = value ?? string.Empty; }
		}

		public string[] CssClassesExisting
		{
			set
			{
				string current = editCssClass.Text;
				editCssClass.Items.Clear();
				if (value != null) editCssClass.Items.AddRange(value);
				editCssClass.Text = current;
			}
		}

		public bool ExecuteDialog()
		{
			return ShowDialog() == DialogResult.OK;
		}
	}
}
