/*
 * Wraps a multi-line memo editor as a non-nullable string field editor whose caption sits above
 * the text, and adds link handling on top. Mouse and key handlers on the inner editor turn a
 * character index into the whitespace-delimited word around it through CheckLinkUnderCursor, which
 * tests that word against _LinkRegex and can select it and switch the cursor shape. Ctrl+left
 * click and Ctrl+G pass the found link to NavigateToLinkUnderCursor, which hands it to
 * Process.Start, while Ctrl+hover and double-click only select it. UrlHoverSelect and UrlClickable
 * gate the hover and click paths.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Tortadex.Application;
using Tortadex.SharedItems.FieldEditors;
using JetBrains.Annotations;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    public sealed partial class FieldEditBasicTextBlock : FieldEditBaseStringBindableValue, IFieldEditMetadataMaxLength
    {
        private readonly Regex _LinkRegex = new Regex(@"^(https?://(www\.)?|www\.)\S+\.\S{2,}$");

        public FieldEditBasicTextBlock()
        {
            InitializeComponent();
            edit_TextBlock.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;
            // Inner-editor events are routed to the base Do* methods so the field reacts to edits,
            // focus changes and resizing of the memo.
            edit_TextBlock.EditValueChanged += (sender, args) => DoEditValueChanged();
            edit_TextBlock.Enter += (sender, args) => DoEditEnter();
            edit_TextBlock.Leave += (sender, args) => DoEditLeave();
            edit_TextBlock.SizeChanged += (sender, args) => DoUpdateSizes();

            edit_TextBlock.MouseMove += EditTextBlockOnMouseMove;
            edit_TextBlock.MouseDown += EditTextBlockOnMouseDown;
            edit_TextBlock.DoubleClick += EditTextBlockOnDoubleClick;
            edit_TextBlock.KeyDown += EditTextBlockOnKeyDown;

            // Matches the DefaultValue(true) attribute below, so the designer treats true as the
            // unserialized default.
            UrlDblClickSelect = true;
        }

        public override bool ReadOnly
        {
            get { return edit_TextBlock.Properties.ReadOnly; }
            set { edit_TextBlock.Properties.ReadOnly = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override bool Nullable
        {
            // Always reports non-nullable, and any assignment throws TortadexException, so this
            // editor cannot be switched to null semantics.
            get { return false; }
            set { throw new TortadexException($"Can't set {nameof(Nullable)} for TextBlock edit!"); }
        }

        [DefaultValue(0)]
        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public int MaxLength
        {
            get { return edit_TextBlock.Properties.MaxLength; }
            set { edit_TextBlock.Properties.MaxLength = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                object value = edit_TextBlock.EditValue;
                // Whatever DataUtils.IsNull treats as null is read back as string.Empty, so
                // consumers get a string even when the memo is empty.
                return !DataUtils.IsNull(value) ? value : string.Empty;
            }
            set { edit_TextBlock.EditValue = value; }
        }

        public override int BottomMargin
        {
            get
            {
                return Padding.Bottom;
            }
            set
            {
                // Only the bottom padding is replaced; the designer starts it at 2 pixels below
                // the memo.
                Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value);
            }
        }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public int EditHeight
        {
            get { return   edit_TextBlock.Height; }
            set { edit_TextBlock.Height = value; }
        }

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, edit_TextBlock, false);
        }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public bool UrlClickable { get; set; }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public bool UrlHoverSelect { get; set; }

        [DefaultValue(true)]
        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public bool UrlDblClickSelect { get; set; }

        [CanBeNull]
        private string CheckLinkUnderCursor(int cursorPosition, bool select, bool changeCursor)
        {
            string allText = Convert.ToString(edit_TextBlock.EditValue);
            // Positions 0 and the text length are moved inward so the scan below can step one left
            // and read allText[linkEnd] without going out of range. An empty value becomes "" via
            // Convert.ToString and is rejected here.
            if (allText.Length < 2 || cursorPosition < 0 || cursorPosition > allText.Length)
                return null;
            cursorPosition = Math.Max(1, Math.Min(cursorPosition, allText.Length - 1));

            int linkBegin = cursorPosition;
            int linkEnd = cursorPosition;

            do
            {
                linkBegin--;
            } while (linkBegin > 0 && !Char.IsWhiteSpace(allText[linkBegin]));
            // The loop can also stop at index 0 on a non-space character, so the step forward
            // happens only when it actually landed on a separator.
            if (Char.IsWhiteSpace(allText[linkBegin]))
                linkBegin++;

            while (linkEnd < allText.Length - 1 && !Char.IsWhiteSpace(allText[linkEnd]))
            {
                linkEnd++;
            }

            if (Char.IsWhiteSpace(allText[linkEnd]))
                linkEnd--;

            // Rejects tokens of one or two characters; begin 4 with end 5 is rejected, while begin
            // 4 with end 6 passes.
            if (linkBegin + 1 >= linkEnd)
                return null;

            string potentLink = allText.Substring(linkBegin, linkEnd - linkBegin + 1);
            var isLink = _LinkRegex.IsMatch(potentLink);

            // Selection and cursor changes happen only when select is set; navigation passes
            // false, so it reads the link without moving the caret or selection.
            if (select)
            {
                if (isLink)
                {
                    edit_TextBlock.SelectionStart = linkBegin;
                    edit_TextBlock.SelectionLength = linkEnd - linkBegin + 1;
                    if (changeCursor)
                        Cursor = Cursors.Hand;
                }
                else
                {
                    if (changeCursor)
                        Cursor = Cursors.IBeam;
                }
            }

            return isLink ? potentLink : null;
        }

        private void EditTextBlockOnKeyDown(object sender, KeyEventArgs keyEventArgs)
        {
            // Requires Ctrl alone, since ModifierKeys must equal Control exactly; the link is
            // looked up at the end of the current selection, which is the caret when nothing is
            // selected.
            if (Control.ModifierKeys == Keys.Control && keyEventArgs.KeyCode == Keys.G)
            {
                NavigateToLinkUnderCursor(edit_TextBlock.SelectionStart + edit_TextBlock.SelectionLength);
            }
        }

        private void EditTextBlockOnDoubleClick(object sender, EventArgs eventArgs)
        {
            // The mouse position is made relative to the memo and mapped to a character index in
            // its inner text box; the result only selects and never navigates.
            int textCursorPosition = edit_TextBlock.MaskBox.GetCharIndexFromPosition(edit_TextBlock.PointToClient(Control.MousePosition));
            CheckLinkUnderCursor(textCursorPosition, true, false);
        }

        private void EditTextBlockOnMouseMove(object sender, MouseEventArgs e)
        {
            // Hover selection runs only while Ctrl alone is held and UrlHoverSelect is on; it also
            // sets this control's cursor to a hand over a link and back to an I-beam elsewhere.
            if (!UrlHoverSelect || Control.ModifierKeys != Keys.Control)
                return;

            int textCursorPosition = edit_TextBlock.MaskBox.GetCharIndexFromPosition(e.Location);
            CheckLinkUnderCursor(textCursorPosition, true, true);
        }

        private void NavigateToLinkUnderCursor(int cursorPosition)
        {
            string link = CheckLinkUnderCursor(cursorPosition, false, false);

            if (!string.IsNullOrEmpty(link))
            {
                var linkChecked = link;
                if (!linkChecked.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
                    !linkChecked.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    linkChecked = "http://" + linkChecked;
                }

                Process.Start(linkChecked);
            }
        }

        private void EditTextBlockOnMouseDown(object sender, MouseEventArgs e)
        {
            // Only a left click with Ctrl alone and UrlClickable set opens a link; any other click
            // returns without further handling here.
            if (!UrlClickable || Control.ModifierKeys != Keys.Control || e.Button != MouseButtons.Left)
                return;

            int textCursorPosition = edit_TextBlock.MaskBox.GetCharIndexFromPosition(e.Location);
            NavigateToLinkUnderCursor(textCursorPosition);
        }
    }
}
