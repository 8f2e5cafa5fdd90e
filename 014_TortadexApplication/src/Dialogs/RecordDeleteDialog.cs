/*
 * Asks the user to confirm deleting or removing records in a modal dialog and returns whether they
 * accepted. Each public Ask overload fills in defaults and ends in AskPrivate. AskPrivate builds a
 * new dialog for each call and picks the title, button caption and prompt from localized strings
 * by mode and record count. InitializeComponent has to run first, because it loads those strings
 * and sets the accept and cancel buttons.
 */
using Zenrilin.Windows.Forms;

namespace Tortadex.Application.Dialogs;

public class RecordDeleteDialog : System.Windows.Forms.Form
{
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.Button buttonDelete;

	private System.Windows.Forms.Button buttonBack;

	private System.Windows.Forms.Label labelAskText;

	private LocalizableStringsControl localizable;

	private LocalizableString Lang_ConfirmDeleteMultiple;

	private LocalizableString Lang_ConfirmDeleteSingle;

	private LocalizableString Lang_ConfirmDeleteAll;

	private LocalizableString Lang_ButtonDelete;

	private LocalizableString Lang_Delete;

	private LocalizableString Lang_ConfirmRemoveMultiple;

	private LocalizableString Lang_ConfirmRemoveSingle;

	private LocalizableString Lang_ConfirmRemoveAll;

	private LocalizableString Lang_ButtonRemove;

	private LocalizableString Lang_Remove;

	public RecordDeleteDialog()
	{
		InitializeComponent();
	}

	private static bool AskPrivate(string recordTypeName, string recordType, bool canPredefineAutoAnswer, int? recordsCount, bool removeStyle)
	{
		bool result = false;
		using (RecordDeleteDialog dlg = new RecordDeleteDialog())
		{
			dlg.Text = (removeStyle ? dlg.Lang_Remove : dlg.Lang_Delete);
			dlg.buttonDelete.Text = (removeStyle ? dlg.Lang_ButtonRemove : dlg.Lang_ButtonDelete);
			// A null count picks the "All" text, a count above 1 picks "Multiple", and 1, 0 or a
			// negative count picks "Single". The type name and count become format arguments 0 and
			// 1. For example, count 3 in remove style uses Lang_ConfirmRemoveMultiple.
			string confirmationText = string.Format(recordsCount.HasValue ? ((recordsCount > 1) ? (removeStyle ? dlg.Lang_ConfirmRemoveMultiple : dlg.Lang_ConfirmDeleteMultiple) : (removeStyle ? dlg.Lang_ConfirmRemoveSingle : dlg.Lang_ConfirmDeleteSingle)) : (removeStyle ? dlg.Lang_ConfirmRemoveAll : dlg.Lang_ConfirmDeleteAll), recordTypeName, recordsCount);
			dlg.labelAskText.Text = confirmationText;
			// OK comes from buttonDelete or the Enter key through AcceptButton, while buttonBack
			// or Escape gives Cancel and leaves the result false.
			if (IcarusApplicationHelper.ShowDialogOnTop(dlg) == System.Windows.Forms.DialogResult.OK)
			{
				result = true;
			}
		}
		return result;
	}

	public static bool Ask(string recordTypeName, string recordType, bool canPredefineAutoAnswer, int recordsCount, bool removeStyle = false)
	{
		return AskPrivate(recordTypeName, recordType, canPredefineAutoAnswer, recordsCount, removeStyle);
	}

	public static bool Ask(string recordTypeName, string recordType, bool canPredefineAutoAnswer, bool removeStyle = false)
	{
		// A count of 1 selects the single-record wording.
		return Ask(recordTypeName, recordType, canPredefineAutoAnswer, 1, removeStyle);
	}

	public static bool Ask(string recordTypeName, int recordsCount, bool removeStyle = false)
	{
		return Ask(recordTypeName, "", canPredefineAutoAnswer: false, recordsCount, removeStyle);
	}

	public static bool Ask(string recordTypeName, bool removeStyle = false)
	{
		return Ask(recordTypeName, "", canPredefineAutoAnswer: false, 1, removeStyle);
	}

	/// <summary>
	/// Only this overload can pass null and so reach the "All" wording.
	/// </summary>
	public static bool Ask(string recordTypeName, int? recordsCount, bool removeStyle = false)
	{
		return AskPrivate(recordTypeName, "", canPredefineAutoAnswer: false, recordsCount, removeStyle);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordDeleteDialog));
		this.labelAskText = new System.Windows.Forms.Label();
		this.buttonDelete = new System.Windows.Forms.Button();
		this.buttonBack = new System.Windows.Forms.Button();
		this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
		this.Lang_ConfirmDeleteMultiple = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ConfirmDeleteSingle = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ConfirmDeleteAll = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ButtonDelete = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_Delete = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ConfirmRemoveMultiple = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ConfirmRemoveSingle = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ConfirmRemoveAll = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_ButtonRemove = new Zenrilin.Windows.Forms.LocalizableString();
		this.Lang_Remove = new Zenrilin.Windows.Forms.LocalizableString();
		base.SuspendLayout();
		this.labelAskText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.labelAskText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		resources.ApplyResources(this.labelAskText, "labelAskText");
		this.labelAskText.Name = "labelAskText";
		this.buttonDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
		resources.ApplyResources(this.buttonDelete, "buttonDelete");
		this.buttonDelete.Name = "buttonDelete";
		this.buttonBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		resources.ApplyResources(this.buttonBack, "buttonBack");
		this.buttonBack.Name = "buttonBack";
		this.localizable.Strings.Add(this.Lang_ConfirmDeleteMultiple);
		this.localizable.Strings.Add(this.Lang_ConfirmDeleteSingle);
		this.localizable.Strings.Add(this.Lang_ConfirmDeleteAll);
		this.localizable.Strings.Add(this.Lang_ButtonDelete);
		this.localizable.Strings.Add(this.Lang_Delete);
		this.localizable.Strings.Add(this.Lang_ConfirmRemoveMultiple);
		this.localizable.Strings.Add(this.Lang_ConfirmRemoveSingle);
		this.localizable.Strings.Add(this.Lang_ConfirmRemoveAll);
		this.localizable.Strings.Add(this.Lang_ButtonRemove);
		this.localizable.Strings.Add(this.Lang_Remove);
		resources.ApplyResources(this.Lang_ConfirmDeleteMultiple, "Lang_ConfirmDeleteMultiple");
		resources.ApplyResources(this.Lang_ConfirmDeleteSingle, "Lang_ConfirmDeleteSingle");
		resources.ApplyResources(this.Lang_ConfirmDeleteAll, "Lang_ConfirmDeleteAll");
		resources.ApplyResources(this.Lang_ButtonDelete, "Lang_ButtonDelete");
		resources.ApplyResources(this.Lang_Delete, "Lang_Delete");
		resources.ApplyResources(this.Lang_ConfirmRemoveMultiple, "Lang_ConfirmRemoveMultiple");
		resources.ApplyResources(this.Lang_ConfirmRemoveSingle, "Lang_ConfirmRemoveSingle");
		resources.ApplyResources(this.Lang_ConfirmRemoveAll, "Lang_ConfirmRemoveAll");
		resources.ApplyResources(this.Lang_ButtonRemove, "Lang_ButtonRemove");
		resources.ApplyResources(this.Lang_Remove, "Lang_Remove");
		this.AcceptButton = this.buttonDelete;
		this.CancelButton = this.buttonBack;
		resources.ApplyResources(this, "$this");
		base.Controls.Add(this.buttonBack);
		base.Controls.Add(this.buttonDelete);
		base.Controls.Add(this.labelAskText);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "RecordDeleteDialog";
		base.ShowInTaskbar = false;
		base.ResumeLayout(false);
	}
}
