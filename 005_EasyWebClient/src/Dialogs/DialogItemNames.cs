/*
 * Builds a modal dialog whose rows of label and text box are generated at runtime from (type,
 * caption, value) tuples. Setting Content clears the table and adds one label and one TextEdit per
 * tuple. Each box gets its length limit and input mask from its item type through GetEntryProps.
 * The OK/Cancel panel is then moved into the row after the last entry and the form is widened.
 * Reading Content walks the generated boxes back and pairs the type and caption stored in each
 * box's Tag with its current text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;

using Tortadex.Application;

using Zenrilin.Utils;
using Zenrilin.Windows.Forms;

using DX = Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.Dialogs
{
    public class DialogItemNames : PluginForm
    {
        /// <summary>
        /// Edit mask for Role items: one or more ASCII letters, digits or underscores.
        /// </summary>
        private const string CRoleIdentifierRegexMask = "[A-Za-z0-9_]+";
        /// <summary>
        /// Edit mask for Guid items: hex groups of 8-4-4-4-12 joined by hyphens, 36 characters in
        /// all.
        /// </summary>
        private const string CGuidRegexMask = "([0-9A-Fa-f]{8}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{12})";
        private System.ComponentModel.IContainer components;
        private DX.SimpleButton btnCancel;
        private DX.SimpleButton btnOk;
        /// <summary>
        /// Supplies the shared style controller given to every generated text box.
        /// </summary>
        private ModuleIndex moduleIndex;
        private LocalizableStringsControl localizable;
        /// <summary>
        /// Localized texts loaded from the form resources; GetEntryProps uses some of them as
        /// default row captions.
        /// </summary>
        private LocalizableString Lang_ObjectName;
        private LocalizableString Lang_EntryName;
        private LocalizableString Lang_QueryObjectName;
        private LocalizableString Lang_QueryEntryName;
        private LocalizableString Lang_QueryIdentifier;
        private LocalizableString Lang_Identifier;
        private LocalizableString Lang_EnterItemGuid;
        private LocalizableString Lang_EntryGuid;
        private LocalizableString Lang_QueryCommon;
        private LocalizableString Lang_Common;
        private LocalizableString Lang_QueryNumber;
        private LocalizableString Lang_Number;
        private LocalizableString Lang_FindOut;
        private TableLayoutPanel tlpContainer;
        private TextEdit edit_Name;
        private Panel pnlButts;
        private Panel panel1;

        public String DialogCaption
        {
            get { return Text; }
            set { Text = value; }
        }

        public String ButtonOKText
        {
            get { return btnOk.Text; }
            set { btnOk.Text = value; }
        }

        public String ButtonCancelText
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        public DialogItemNames()
        {
            InitializeComponent();

            // The designer-made edit_Name is taken off the form, so only the boxes created by
            // SetContent appear.
            Controls.Remove(edit_Name);
        }

        /// <summary>
        /// Returns the default caption, an optional mask, a max length (null lets SetContent use
        /// 30) and a width hint that SetContent folds into the form width. A null or unmatched type
        /// gives an empty caption and no limits. Example: Guid gives the EntryGuid caption, the
        /// GUID mask with placeholders shown, 48 characters and a hint of 365.
        /// </summary>
        private Tuple<String, MaskProperties, int?, int?> GetEntryProps(DialogItemNameType? type)
        {
            var fR = new Func<String, MaskProperties, int?, int?, Tuple<String, MaskProperties, int?, int?>>((t, m, w1, w2) => new Tuple<String, MaskProperties, int?, int?>(t, m, w1, w2));
            if (type.HasValue)
            {
                switch (type.Value)
                {
                    case DialogItemNameType.Object:
                        return fR(Lang_ObjectName, null, null, null);
                    case DialogItemNameType.Record:
                        return fR(Lang_EntryName, null, null, null);
                    case DialogItemNameType.Role:
                        return fR(Lang_Identifier, new MaskProperties { MaskType = MaskType.RegEx, EditMask = CRoleIdentifierRegexMask, ShowPlaceHolders = false }, null, null);
                    case DialogItemNameType.Guid:
                        return fR(Lang_EntryGuid, new MaskProperties { MaskType = MaskType.RegEx, EditMask = CGuidRegexMask, ShowPlaceHolders = true }, 48, 365);
                    case DialogItemNameType.Common:
                        return fR(Lang_Common, null, 200, 365);
                    case DialogItemNameType.Number:
                        return fR(Lang_Number, new MaskProperties { MaskType = MaskType.Numeric }, null, 365);
                }
            }
            return fR("", null, null, null);
        }

        public bool Execute()
        {
            // True only when the dialog closes with DialogResult.OK, which btnOk sets and which is
            // also the AcceptButton.
            return ShowDialog() == DialogResult.OK;
        }

        public IEnumerable<Tuple<DialogItemNameType?, String, String>> Content
        {
            // The getter returns a deferred query, so each enumeration reads the boxes' text as it
            // is at that moment.
            get { return GetContent(); }
            set { SetContent(value); }
        }

        private IEnumerable<Tuple<DialogItemNameType?, String, String>> GetContent()
        {
            return tlpContainer.Controls.OfType<TextEdit>().OrderBy(it => it.Name).Select(it =>
            {
                // The Tag set in SetContent holds the type and caption override; a box without
                // such a Tag yields null for both.
                var pr = it.Tag as Tuple<DialogItemNameType?, String>;
                return new Tuple<DialogItemNameType?, String, String>(pr?.Item1, pr?.Item2, Convert.ToString(it.Text));
            });
        }

        private void SetContent(IEnumerable<Tuple<DialogItemNameType?, String, String>> values)
        {
            SuspendLayout();
            try
            {
                // Rows are always cleared; with null or empty values nothing is rebuilt and the
                // width is left unchanged.
                tlpContainer.Controls.Clear();
                var vl = values?.ToList();
                int lastIndex = 0;
                if (!vl.IsNullOrEmpty())
                {
                    tlpContainer.RowStyles.Clear();
                    // mawi keeps the largest width hint from GetEntryProps, and lawi keeps the
                    // widest auto-sized label.
                    int mawi = 0, lawi = 0;
                    vl.ForEach((it, idx) =>
                    {
                        // Every entry row is a fixed 25 pixels high.
                        tlpContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 25));
                        Label lb = new Label
                        {
                            AutoSize = true,
                            Height = 20,
                            TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                            Margin = new Padding(0, 3, 0, 0),
                            Padding = new Padding(0, 3, 0, 0),
                            BackColor = System.Drawing.Color.Gainsboro,
                            ForeColor = System.Drawing.Color.Black,
                            Name = $"label_{idx}"
                        };
                        var et = GetEntryProps(it.Item1);
                        mawi = Math.Max(et.Item4 ?? 0, mawi);
                        // An explicit caption in Item2 takes precedence over the type's default
                        // caption.
                        lb.Text = it.Item2 ?? et.Item1;
                        tlpContainer.Controls.Add(lb, 0, idx);
                        // The label is measured while AutoSize is still on; AutoSize is then
                        // switched off so the loop below can give every label the common width
                        // lawi.
                        lawi = Math.Max(lb.Width, lawi);
                        lb.AutoSize = false;
                        TextEdit ed = new TextEdit
                        {
                            TabIndex = idx,
                            Width = 208,
                            Height = 20,
                            Name = "text_" + idx.ToString(),
                            StyleController = moduleIndex.SharedResources.StyleControllerEdits,
                            EditValue = it.Item3,
                            Tag = new Tuple<DialogItemNameType?, String>(it.Item1, it.Item2)
                        };
                        ((System.ComponentModel.ISupportInitialize)ed.Properties).BeginInit();
                        // Types without their own limit fall back to 30 characters.
                        ed.Properties.MaxLength = et.Item3 ?? 30;
                        if (et.Item2 != null)
                        {
                            ed.Properties.Mask.MaskType = et.Item2.MaskType;
                            ed.Properties.Mask.EditMask = et.Item2.EditMask;
                            ed.Properties.Mask.ShowPlaceHolders = et.Item2.ShowPlaceHolders;
                        }
                        tlpContainer.Controls.Add(ed, 1, idx);
                        ((System.ComponentModel.ISupportInitialize)ed.Properties).EndInit();
                        lastIndex = idx;
                    });
                    foreach (var control in tlpContainer.Controls)
                    {
                        if (control is Label)
                            ((Label)control).Width = lawi;
                    }
                    // Example: a Guid row (hint 365) and a widest label of 120 give mawi = 365 +
                    // 120 - 92 = 393, so the form width becomes 893.
                    mawi = mawi + lawi - 92;
                    // A final percent row soaks up the spare height below the entries.
                    tlpContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                    // The button panel moves from the form into the table, in the row after the
                    // last entry, and spans two columns.
                    Controls.Remove(pnlButts);
                    pnlButts.Dock = DockStyle.Fill;
                    tlpContainer.Controls.Add(pnlButts, 1, ++lastIndex);
                    tlpContainer.SetColumnSpan(pnlButts, 2);
                    Width = mawi + 500;
                }
            }
            finally
            {
                // Layout is resumed without forcing an immediate layout pass.
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Wired to both buttons' TextChanged. Setting ButtonOKText or ButtonCancelText to blank
        /// hides that button; otherwise the button is sized to its text width plus 16 pixels.
        /// </summary>
        private void BtnTextChanged(object sender, EventArgs e)
        {
            var ss = (DevExpress.XtraEditors.SimpleButton)sender;
            pnlButts.SuspendLayout();
            try
            {
                ss.Visible = !String.IsNullOrWhiteSpace(ss.Text);
                if (ss.Visible)
                {
                    ss.Width = TextRenderer.MeasureText(ss.Text, ss.Font).Width + 16;
                }
            }
            finally
            {
                pnlButts.ResumeLayout(false);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogItemNames));
            this.btnCancel = new DX.SimpleButton();
            this.btnOk = new DX.SimpleButton();
            this.localizable = new LocalizableStringsControl();
            this.Lang_ObjectName = new LocalizableString();
            this.Lang_EntryName = new LocalizableString();
            this.Lang_QueryObjectName = new LocalizableString();
            this.Lang_QueryEntryName = new LocalizableString();
            this.Lang_QueryIdentifier = new LocalizableString();
            this.Lang_Identifier = new LocalizableString();
            this.Lang_EnterItemGuid = new LocalizableString();
            this.Lang_EntryGuid = new LocalizableString();
            this.Lang_QueryCommon = new LocalizableString();
            this.Lang_Common = new LocalizableString();
            this.Lang_QueryNumber = new LocalizableString();
            this.Lang_Number = new LocalizableString();
            this.Lang_FindOut = new LocalizableString();
            this.tlpContainer = new TableLayoutPanel();
            this.edit_Name = new TextEdit();
            this.pnlButts = new Panel();
            this.panel1 = new Panel();
            this.moduleIndex = new ModuleIndex();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).BeginInit();
            this.pnlButts.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TextChanged += new EventHandler(this.BtnTextChanged);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageIndex = 3;
            this.btnOk.Name = "btnOk";
            this.btnOk.TextChanged += new EventHandler(this.BtnTextChanged);
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_ObjectName);
            this.localizable.Strings.Add(this.Lang_EntryName);
            this.localizable.Strings.Add(this.Lang_QueryObjectName);
            this.localizable.Strings.Add(this.Lang_QueryEntryName);
            this.localizable.Strings.Add(this.Lang_QueryIdentifier);
            this.localizable.Strings.Add(this.Lang_Identifier);
            this.localizable.Strings.Add(this.Lang_EnterItemGuid);
            this.localizable.Strings.Add(this.Lang_EntryGuid);
            this.localizable.Strings.Add(this.Lang_QueryCommon);
            this.localizable.Strings.Add(this.Lang_Common);
            this.localizable.Strings.Add(this.Lang_QueryNumber);
            this.localizable.Strings.Add(this.Lang_Number);
            this.localizable.Strings.Add(this.Lang_FindOut);
            // 
            // Lang_*
            // 
            resources.ApplyResources(this.Lang_ObjectName, "Lang_ObjectName");
            resources.ApplyResources(this.Lang_EntryName, "Lang_EntryName");
            resources.ApplyResources(this.Lang_QueryObjectName, "Lang_QueryObjectName");
            resources.ApplyResources(this.Lang_QueryEntryName, "Lang_QueryEntryName");
            resources.ApplyResources(this.Lang_QueryIdentifier, "Lang_QueryIdentifier");
            resources.ApplyResources(this.Lang_Identifier, "Lang_Identifier");
            resources.ApplyResources(this.Lang_EnterItemGuid, "Lang_EnterItemGuid");
            resources.ApplyResources(this.Lang_EntryGuid, "Lang_EntryGuid");
            resources.ApplyResources(this.Lang_QueryCommon, "Lang_QueryCommon");
            resources.ApplyResources(this.Lang_Common, "Lang_Common");
            resources.ApplyResources(this.Lang_QueryNumber, "Lang_QueryNumber");
            resources.ApplyResources(this.Lang_Number, "Lang_Number");
            resources.ApplyResources(this.Lang_FindOut, "Lang_FindOut");
            // 
            // tlpContainer
            // 
            resources.ApplyResources(this.tlpContainer, "tlpContainer");
            this.tlpContainer.Name = "tlpContainer";
            // 
            // edit_Name
            // 
            resources.ApplyResources(this.edit_Name, "edit_Name");
            this.edit_Name.Name = "edit_Name";
            this.edit_Name.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("edit_Name.Properties.Appearance.BackColor")));
            this.edit_Name.Properties.Appearance.Options.UseBackColor = true;
            this.edit_Name.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_Name.Properties.MaxLength = 30;
            // 
            // pnlButts
            // 
            this.pnlButts.Controls.Add(this.btnCancel);
            this.pnlButts.Controls.Add(this.panel1);
            this.pnlButts.Controls.Add(this.btnOk);
            resources.ApplyResources(this.pnlButts, "pnlButts");
            this.pnlButts.Name = "pnlButts";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // DialogItemNames
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlButts);
            this.Controls.Add(this.edit_Name);
            this.Controls.Add(this.tlpContainer);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "DialogItemNames";
            ((System.ComponentModel.ISupportInitialize)(this.edit_Name.Properties)).EndInit();
            this.pnlButts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
