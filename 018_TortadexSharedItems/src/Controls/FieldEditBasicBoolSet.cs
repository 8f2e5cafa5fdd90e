/*
 * Keeps a multiple-choice value as one string built from a list of check boxes. SetItems creates
 * the boxes and tags each one with its ValueOptionItem. The EditValue getter rebuilds the string
 * from their checked states on every read, and the setter pushes a string back onto them. A shared
 * counter mutes the per-box change handler while SetItems or the setter change many boxes, so each
 * of these raises DoEditValueChanged once after it finishes, while a user's click raises it at
 * once. UpdateSizes lays the boxes out in rows and grows the editor with their count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.XtraEditors;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// Multiple choice field editor (Basic.BoolSet): one check box per <see cref="ValueOptionItem"/>,
    /// stacked in the edit column. The value holds each checked item's Value as "#value#", in item
    /// order, e.g. "#a##c#"; nothing checked is null (Nullable) or an empty string.
    /// </summary>
    public sealed class FieldEditBasicBoolSet : FieldEditBaseStringBindableValue
    {
        /// <summary>
        /// Height of each check box row and of the caption row; UpdateSizes derives the editor's
        /// height from it.
        /// </summary>
        private const int cRowHeight = 20;

        /// <summary>
        /// The check boxes in display order. Their order fixes the order of the values in
        /// EditValue, and each Tag holds the box's ValueOptionItem.
        /// </summary>
        private readonly List<CheckEdit> _Checks = new List<CheckEdit>();
        private bool _ReadOnly;
        private bool _Nullable = true;
        /// <summary>
        /// Above zero while boxes are being set in bulk, and Check_CheckedChanged reports nothing
        /// then. It is a counter rather than a flag, so nested suppressions end correctly.
        /// </summary>
        private int _DisableEditValueChanged;

        public FieldEditBasicBoolSet()
        {
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            Name = "FieldEditBasicBoolSet";
            Size = new System.Drawing.Size(492, cRowHeight + 2);
            CaptionControlAutoCreate = true;
        }

        // PROPERTIES

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                // Example: with items a, b and c, where a and c are checked, the result is
                // "#a##c#".
                var result = new StringBuilder();
                foreach (var check in _Checks)
                {
                    if (check.Checked)
                        result.Append('#').Append(((ValueOptionItem)check.Tag).Value).Append('#');
                }
                // Nullable only decides what an empty selection reads as; changing it raises no
                // change event.
                if (result.Length == 0)
                    return Nullable ? null : string.Empty;
                return result.ToString();
            }
            set
            {
                // Null or DBNull becomes an empty text, which clears every box.
                string text = DataUtils.IsNull(value) ? string.Empty : Convert.ToString(value);
                _DisableEditValueChanged++;
                try
                {
                    foreach (var check in _Checks)
                    {
                        string mark = "#" + ((ValueOptionItem)check.Tag).Value + "#";
                        // The match is a case-insensitive substring search, so the order of the
                        // marks does not matter: "#C##a#" checks a and c, and the mark of a value
                        // no item has is ignored.
                        check.Checked = text.IndexOf(mark, StringComparison.OrdinalIgnoreCase) != -1;
                    }
                }
                finally
                {
                    _DisableEditValueChanged--;
                }
                // Raised once after all boxes are set, even if none of them changed.
                DoEditValueChanged();
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                // Stored so that SetItems gives boxes added later the same read-only state.
                _ReadOnly = value;
                foreach (var check in _Checks)
                    check.Properties.ReadOnly = value;
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(true)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        /// <summary>
        /// The items offered, in order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ValueOptionItem[] Items
        {
            get { return _Checks.Select(check => (ValueOptionItem)check.Tag).ToArray(); }
        }

        // METHODS

        /// <summary>
        /// Creates a check box for each item, checked when the item is marked Selected.
        /// <paramref name="aClearItems"/> removes the check boxes there were; otherwise the new ones
        /// are added after them.
        /// </summary>
        public void SetItems(ValueOptionItem[] aItems, bool aClearItems)
        {
            SuspendLayout();
            // Mutes the per-box handler, since setting Checked from item.Selected would otherwise
            // raise one change for each item.
            _DisableEditValueChanged++;
            try
            {
                if (aClearItems)
                {
                    foreach (var check in _Checks)
                    {
                        Controls.Remove(check);
                        check.Dispose();
                    }
                    _Checks.Clear();
                }
                if (aItems != null)
                {
                    foreach (var item in aItems)
                    {
                        var check = new CheckEdit();
                        // Names and tab order continue from the boxes already present. With
                        // aClearItems false, adding two items to three existing boxes gives
                        // check_3 and check_4 with TabIndex 4 and 5.
                        check.Name = "check_" + _Checks.Count;
                        check.Properties.Caption = item.Text;
                        check.Tag = item;
                        check.Checked = item.Selected;
                        check.Properties.ReadOnly = _ReadOnly;
                        check.StyleController = SharedResources.Instance.StyleControllerCheckBoxes;
                        check.TabIndex = _Checks.Count + 1;
                        check.CheckedChanged += Check_CheckedChanged;
                        // Focus moving into or out of any box counts as entering or leaving the
                        // whole editor.
                        check.Enter += (sender, args) => DoEditEnter();
                        check.Leave += (sender, args) => DoEditLeave();
                        _Checks.Add(check);
                        Controls.Add(check);
                    }
                }
            }
            finally
            {
                // Restored in finally, so an exception while building still leaves the handler
                // active and layout resumed.
                _DisableEditValueChanged--;
                ResumeLayout(false);
            }
            DoUpdateSizes();
            // The value now reflects the Selected flags of the items that were added.
            DoEditValueChanged();
        }

        private void Check_CheckedChanged(object sender, EventArgs e)
        {
            // Only changes made outside SetItems and the EditValue setter, such as a user's click,
            // are reported here.
            if (_DisableEditValueChanged == 0)
                DoEditValueChanged();
        }

        /// <summary>
        /// Caption in the first row, the check boxes one under another right of it; the editor is
        /// as high as the rows (at least one) plus BottomMargin.
        /// </summary>
        protected override void UpdateSizes()
        {
            int rowHeight = cRowHeight;
            int left = 0;
            if (CaptionControl != null)
            {
                bool captionVisible = CheckCaptionVisible();
                CaptionControl.Visible = captionVisible;
                if (captionVisible)
                {
                    left = CaptionWidth;
                    CaptionControl.SetBounds(0, 0, left, rowHeight);
                }
            }
            // The boxes fill the rest of the width, clamped at zero when the caption is wider than
            // the editor.
            int width = Math.Max(ClientSize.Width - left, 0);
            for (int i = 0; i < _Checks.Count; i++)
                _Checks[i].SetBounds(left, i * rowHeight, width, rowHeight);
            // Height - ClientSize.Height adds the border. Example: three boxes take 60 pixels of
            // rows; with no items, one 20-pixel row is still reserved.
            Height = Math.Max(_Checks.Count, 1) * rowHeight + BottomMargin + (Height - ClientSize.Height);
        }

        protected override void SetToolTipText()
        {
            // The base sets ToolTipText first; each box then carries it, so hovering over any box
            // shows it.
            base.SetToolTipText();
            foreach (var check in _Checks)
                check.ToolTip = ToolTipText;
        }
    }
}
