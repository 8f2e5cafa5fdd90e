/*
 * Offers one of three fixed sets of answer buttons through the DialogWhatToDo base class. The
 * constructor's variant number chooses the set via GetActionsVariant and passes it to the base
 * constructor with the button alignment. Each set is a static list of ActionListItem entries
 * grouped by row into DialogAction groups; every entry here is on row 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraBars;

namespace EasyWeb.Client.Dialogs
{
    public class DialogResolvePath : DialogWhatToDo<DialogResolvePathResult>
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Resource texts are read once, when the type is initialized, so later culture changes do
        /// not alter these captions. In each list only Back carries true as its last argument.
        /// </summary>
        private static readonly IEnumerable<IGrouping<int, DialogAction<DialogResolvePathResult>>> _Actions01 =
            (new List<ActionListItem<DialogResolvePathResult>>
                    {
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Back, DialogResolvePathResult.Back, true),
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_SelectNew, DialogResolvePathResult.Select, false)
                    }).GroupBy(it => it.Row, it => it.Action);

        /// <summary>
        /// Variant 2: Default, Continue and Back.
        /// </summary>
        private static readonly IEnumerable<IGrouping<int, DialogAction<DialogResolvePathResult>>> _Actions02 =
             (new List<ActionListItem<DialogResolvePathResult>>
                    {
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Default, DialogResolvePathResult.UseOriginalOrDefault, false),
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Continue, DialogResolvePathResult.Continue, false),
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Back, DialogResolvePathResult.Back, true)
                    }).GroupBy(it => it.Row, it => it.Action);

        /// <summary>
        /// Variant 3 is variant 2 with Create placed between Default and Continue.
        /// </summary>
        private static readonly IEnumerable<IGrouping<int, DialogAction<DialogResolvePathResult>>> _Actions03 =
             (new List<ActionListItem<DialogResolvePathResult>>
                    {
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Default, DialogResolvePathResult.UseOriginalOrDefault, false),
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_CreateNew, DialogResolvePathResult.Create, false),
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Continue, DialogResolvePathResult.Continue, false),
                        new ActionListItem<DialogResolvePathResult>(1, Properties.Resources.DialogResolvePath__Actions_Back, DialogResolvePathResult.Back, true)
                    }).GroupBy(it => it.Row, it => it.Action);

        /// <summary>
        /// aCenterButtons switches the button alignment from right to centered. The other base
        /// arguments are the same for every variant.
        /// </summary>
        public DialogResolvePath(int aVariant, String aTitle, String aPrompt, bool aCenterButtons = false)
            : base(aTitle, aPrompt, GetActionsVariant(aVariant), false, aCenterButtons ? HorizontalAlignment.Center : HorizontalAlignment.Right, HorizontalAlignment.Left)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called inside the base-constructor call, so any value other than 1, 2 or 3 throws
        /// NotSupportedException before the dialog is built. The message is formatted with the bad
        /// number.
        /// </summary>
        private static IEnumerable<IGrouping<int, DialogAction<DialogResolvePathResult>>> GetActionsVariant(int aVariant)
        {
            switch (aVariant)
            {
                case 1: return _Actions01;
                case 2: return _Actions02;
                case 3: return _Actions03;
                default: throw new NotSupportedException(String.Format(Properties.Resources.Exception_DialogResolvePath_GetActionsVariant_NotSupported, aVariant));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DialogResolvePath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(144, 30);
            this.Name = "DialogResolvePath";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
