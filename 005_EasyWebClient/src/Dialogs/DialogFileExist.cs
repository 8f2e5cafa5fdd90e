/*
 * A file-exists prompt that asks whether to rename the file automatically, overwrite it or cancel.
 * It passes a fixed set of actions, the caller's prompt text and the button alignment to the
 * shared DialogWhatToDo base, which shows those choices.
 */
using System.Collections.Generic;
using System.Linq;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.Dialogs
{
  using Resources = EasyWeb.Client.Properties.Resources;
  public class DialogFileExist : DialogWhatToDo<DialogFileExistsResult>
  {
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// All three actions are given row 1, so GroupBy yields a single group of Row 1 holding
    /// RenameAutomagic, Overwrite and Cancel in that order. Only the rename action carries a
    /// tooltip.
    /// </summary>
    private static readonly IEnumerable<IGrouping<int,DialogAction<DialogFileExistsResult>>> _Actions=
      new List<ActionListItem<DialogFileExistsResult>>
      {
        new ActionListItem<DialogFileExistsResult>(
          1,Resources.DialogFileExist__Actions_RenameAutomagic,
          Resources.DialogFileExist__Actions_RenameAutomagicToolTip,
          DialogFileExistsResult.RenameAutomagic),
        new ActionListItem<DialogFileExistsResult>(1, Resources.DialogFileExist__Actions_Overwrite,DialogFileExistsResult.Overwrite),
        new ActionListItem<DialogFileExistsResult>(1, Resources.DialogFileExist__Actions_Cancel,DialogFileExistsResult.Cancel)
      }.GroupBy(it=>it.Row,it=>it.Action);

    /// <summary>
    /// Ctor
    /// </summary>
    /// <param name="aPrompt"></param>
    /// <param name="aCenterButtons">Center the buttons instead of aligning them right</param>
    public DialogFileExist(string aPrompt,bool aCenterButtons=false)
      : base(Resources.DialogFileExist_DialogFileExist, aPrompt, _Actions,false,
        aCenterButtons?System.Windows.Forms.HorizontalAlignment.Center:System.Windows.Forms.HorizontalAlignment.Right)
    {
      InitializeComponent();
      // Result is preset after the form is built, so Cancel is the value a caller reads unless a
      // chosen action replaces it.
      Result = DialogFileExistsResult.Cancel;
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so it stays null here unless other code sets
      // it.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(144, 30);
      this.Name = "DialogFileExist";
      this.Text = "DialogFileExist";
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
