/*
 * Shows a popup with one labelled integer box per value name and keeps it in step with the
 * delimited edit value. Setting value names on the repository item builds a two-column table in
 * the popup. Opening the popup parses EditValue into Properties.NameValuePairs and copies those
 * numbers into the boxes. Closing it answers QueryResultValue with the box texts, passed through
 * Properties.NormalizeValue. NameValuePairs and the single table in _PanelContent are the shared
 * state, matched by row order, and subclasses decide how a shorter edit value spreads over all
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    /// <summary>
    /// Base class for WebMultipleIntegerEdit control.
    /// </summary>
    [ToolboxTabName("Zenrilin Controls")]
    public abstract class WebMultipleIntegerEdit : PopupContainerEdit
    {
        /// <summary>
        /// Becomes Properties.PopupControl and hosts _PanelContent.
        /// </summary>
        PopupContainerControl _PopupContainerControl;
        /// <summary>
        /// Holds at most one TableLayoutPanel, at index 0. FillPopup clears the panel before adding
        /// a new one, and every reader casts Controls[0].
        /// </summary>
        FlowLayoutPanel _PanelContent;
        /// <summary>
        /// Constuctor
        /// </summary>
        protected WebMultipleIntegerEdit()
            : base()
        {
            InitializeCustom();
        }

        void InitializeCustom()
        {
            // A change to the value names rebuilds the popup table. A change to
            // AllowNegativeValues only adjusts the minimum of the boxes that already exist.
            Properties.ValueNamesChanged += ValueNamesChanged;
            Properties.AllowNegativeValuesChanged += AllowNegativeValuesChanged;

            _PopupContainerControl = new PopupContainerControl();
            _PanelContent = new FlowLayoutPanel();

            _PopupContainerControl.BeginInit();
            Properties.PopupControl = _PopupContainerControl;
            
            // Width at least 10, height 0, so the popup can shrink to fit its auto-sized content.
            Properties.PopupFormMinSize = new System.Drawing.Size(10, 0);
            Properties.PopupSizeable = false;
            Properties.ShowPopupCloseButton = false;

            _PopupContainerControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            _PopupContainerControl.Appearance.Options.UseBackColor = true;
            // GrowAndShrink on the container, panel and table lets the popup follow the number of
            // rows.
            _PopupContainerControl.AutoSize = true;
            _PopupContainerControl.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _PopupContainerControl.Controls.Add(_PanelContent);
            _PopupContainerControl.Location = new System.Drawing.Point(7, 25);
            _PopupContainerControl.Name = "_PopupContainerControl";
            _PopupContainerControl.Size = new System.Drawing.Size(0, 0);
            _PopupContainerControl.TabIndex = 3;

            _PanelContent.AutoSize = true;
            _PanelContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _PanelContent.BackColor = System.Drawing.SystemColors.Control;
            _PanelContent.FlowDirection = FlowDirection.TopDown;
            _PanelContent.Location = new System.Drawing.Point(0, 0);
            _PanelContent.Margin = new Padding(0);
            _PanelContent.Name = "_PanelContent";
            _PanelContent.Size = new System.Drawing.Size(0, 0);
            _PanelContent.TabIndex = 0;
            _PanelContent.WrapContents = false;

            _PopupContainerControl.EndInit();

            _PopupContainerControl.ResumeLayout(false);
            _PopupContainerControl.PerformLayout();

            // Supplies the value committed when the popup closes, taken from the boxes instead of
            // any earlier EditValue.
            QueryResultValue += OnQueryResultValue;
            // The edit value changing and any box being edited both raise the same ValueChanged
            // event, with this control as sender.
            EditValueChanged += OnEditValueChanged;
        }

        void OnEditValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(this);
        }
        
        void OnQueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e)
        {
            // e.Value becomes null when no table has been built.
            e.Value = GetValueFromPopup();
        }

        object GetValueFromPopup()
        {
            // The popup holds at most one TableLayoutPanel built by FillPopup, and each row keeps
            // its number box in column 0 or 1.
            TableLayoutPanel tlp = _PanelContent.Controls.Count > 0 ? (TableLayoutPanel)_PanelContent.Controls[0] : null;
            if (tlp != null)
            {
                var newValues = new List<string>();
                for (int iRow = 0; iRow < tlp.RowCount; iRow++)
                {
                    // Rows without a number box are skipped, so the
                    // list can be shorter than RowCount.
                    if (GetNumberBox(tlp, iRow) is XtraNumberTextBox txt)
                        newValues.Add(txt.Text);
                }
                // The texts are passed in row order, with empty strings for blank boxes. What is
                // committed is whatever NormalizeValue returns.
                return Properties.NormalizeValue(newValues);
            }
            return null;
        }

        static WebMultipleIntegerEdit()
        {
            // Runs once, before the type is first used, so the base editor name is registered.
            RepositoryItemWebMultipleIntegerEdit.RegisterWebMultipleIntegerEdit();
        }

        #region Overridden

        /// <summary>
        /// Gets/Sets the repository used ot create a clone of the current editor
        /// </summary>
        [Browsable(false)]
        public override string EditorTypeName
        {
            get { return "WebMultipleIntegerEdit"; }
        }

        /// <summary>
        /// Gets the repository item which fully describes the current editor
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemWebMultipleIntegerEdit Properties
        {
            // The cast throws InvalidCastException if the underlying repository item is of another
            // type.
            get { return ((RepositoryItemWebMultipleIntegerEdit)(base.Properties)); }
        }

        /// <summary>
        /// Gets/Sets the editor's text. Does not use.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// Gets edited values.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IEnumerable<int?> Values
        {
            get
            {
                // Reading Values reparses EditValue and overwrites NameValuePairs each time, so
                // the property has that side effect.
                FillNameValuePairs(EditValue == null ? string.Empty : EditValue.ToString());
                IEnumerable<int?> toReturn;
                // The Select runs lazily and reads the pair values only when the result is
                // enumerated.
                if (Properties.NameValuePairs != null)
                    toReturn = Properties.NameValuePairs.Select(nvp => nvp.Second);
                else
                    toReturn = GetInitValuesForValuesProperty();
                return toReturn;
            }
        }

        /// <summary>
        /// Yields NumberOfValues nulls, for example four for the quad editor.
        /// </summary>
        IEnumerable<int?> GetInitValuesForValuesProperty()
        {
            for (int i = 0; i < Properties.NumberOfValues ; i++)
            {
                yield return null;
            }
        }

        /// <summary>
        /// Handles popup shown event of underlying PopupContainerEdit.
        /// </summary>
        protected override void OnPopupShown()
        {
            base.OnPopupShown();
            // This must run before UpdatePopup, which copies NameValuePairs into the boxes.
            FillNameValuePairs(EditValue == null ? string.Empty : EditValue.ToString());
            // UpdatePopup attaches a change handler to every box each time the popup opens.
            UpdatePopup();
        }

        /// <summary>
        /// Handles popup closed event of underlying PopupContainerEdit.
        /// </summary>
        /// <param name="closeMode">Close mode.</param>
        protected override void OnPopupClosed(DevExpress.XtraEditors.PopupCloseMode closeMode)
        {
            base.OnPopupClosed(closeMode);

            // Detaches the handlers attached in UpdatePopup. Without this, each opening would add
            // another subscription and one box edit would raise ValueChanged several times.
            ClearPopupEventHandlers();
        }
        #endregion

        void FillNameValuePairs(string aValue)
        {
            if (string.IsNullOrEmpty(aValue))
            {
                // A null or empty edit value clears every pair to null.
                foreach (Pair<string, int?> nvp in Properties.NameValuePairs)
                {
                    nvp.Second = null;
                }
            }
            else
            {
                // WebMultipleIntegerEdit supports only number of values defined by NumberOfValues property of RepositoryItemWebMultipleIntegerEdit.
                IList<string> valueList = aValue.Split(new[] { Properties.ValuesDelimiter }, StringSplitOptions.RemoveEmptyEntries).ToList();
                if (valueList.Count > Properties.NumberOfValues)
                {
                    // For example, '1;2;3' on a two-value editor ends up here.
                    throw new NotSupportedException(string.Format(Resources.WebMultipleIntegerEdit_FillNameValuePairs_NotSupported, Properties.NumberOfValues));
                }
                if (Properties.ExpandEditValueToPopupValues)
                {
                    // The subclass decides how fewer entries spread over all pairs.
                    FillNameValuePairsFromListOfValues(valueList);
                }
                else
                {
                    // Entries fill pairs from the first onward. Any later pairs keep their
                    // previous values, so '7' on a pair editor sets only the first pair.
                    int i = 0;
                    foreach (string value in valueList)
                    {
                        Pair<string, int?> nvp = Properties.NameValuePairs[i++];
                        // int.Parse throws FormatException for text that is not an integer.
                        nvp.Second = string.IsNullOrEmpty(value) ? (int?)null : int.Parse(value);
                    }
                }
            }
        }

        /// <summary>
        /// Receives at most NumberOfValues entries, none of them empty.
        /// </summary>
        protected abstract void FillNameValuePairsFromListOfValues(IList<string> aValueList);

        void ValueNamesChanged (bool aAny)
        {
            HandleSetValueNames(aAny);
        }

        void HandleSetValueNames(bool aAny)
        {
            // A true argument rebuilds the table from ValueNames, and false leaves the popup
            // empty.
            FillPopup(aAny);
        }

        void AllowNegativeValuesChanged(bool aAny)
        {
            HandleAllowNegativeValuesChanged(aAny);
        }

        void HandleAllowNegativeValuesChanged(bool aAny)
        {
            // Updates existing boxes in place without rebuilding the table.
            ModifyPopup();
        }

        void InsertItem(TableLayoutPanel aContainer, string aItem)
        {
            var lbl = new LabelControl();
            lbl.Text = aItem ?? string.Empty;
            var txt = new XtraNumberTextBox();
            // Each box takes its width and horizontal alignment from the repository item.
            txt.Width = Properties.TextBoxWidth;
            txt.Properties.Appearance.TextOptions.HAlignment =
                Properties.Appearance.TextOptions.HAlignment;
            txt.Padding = new Padding(0);
            txt.ValueFormat = "";
            // Without negative values the box has a minimum of 0. With them it has no minimum.
            txt.MinimumValue = !Properties.AllowNegativeValues ? 0 : (int?)null;
            var newVertAlignment = VertAlignment.Center;
            switch (newVertAlignment)
            {
                case DevExpress.Utils.VertAlignment.Top:
                    lbl.Margin = new Padding(lbl.Margin.Left, txt.Margin.Top, lbl.Margin.Right, lbl.Margin.Bottom);
                    break;
                case DevExpress.Utils.VertAlignment.Default:
                case DevExpress.Utils.VertAlignment.Center:
                    // The label is pushed down by half the height difference plus the box's top
                    // margin, using integer division. With font height 13, box height 21 and top
                    // margin 3, the label's top margin becomes 4 + 3 = 7.
                    lbl.Margin = new Padding(lbl.Margin.Left,
                        Math.Abs(lbl.Font.Height - txt.Height) / 2 + txt.Margin.Top,
                        lbl.Margin.Right, lbl.Margin.Bottom);    
                    break;
                case DevExpress.Utils.VertAlignment.Bottom:
                    int textYOffset = txt.Height + txt.Margin.Top - (lbl.Height + lbl.Margin.Top);
                    lbl.Margin = new Padding(
                        lbl.Margin.Left,
                        textYOffset + lbl.Margin.Top,
                        lbl.Margin.Right, lbl.Margin.Bottom);    
                    break;
            }
            // Right-to-left layout swaps the side the label is placed on.
            var rtlLayout = RightToLeft == RightToLeft.Yes;
            // Near and Default put the label first in left-to-right layout. Far and Center put the
            // box first.
            switch (Properties.LabelPosition)
            {
                case HorzAlignment.Near:
                    AddLabelTextPair(aContainer, lbl, txt, !rtlLayout);
                    break;
                case HorzAlignment.Far:
                case HorzAlignment.Center:
                    AddLabelTextPair(aContainer, lbl, txt, rtlLayout);
                    break;
                case HorzAlignment.Default:
                    AddLabelTextPair(aContainer, lbl, txt, !rtlLayout);
                    break;
            }
        }

        void TxtValueEditValueChanged(object sender, EventArgs e)
        {
            OnValueChanged(this);
        }

        public event ValueChangedDelegate ValueChanged;
        void OnValueChanged(Control sender)
        {
            if (ValueChanged != null)
            {
                ValueChanged(sender);
            }
        }

        void AddLabelTextPair(TableLayoutPanel aContainer, LabelControl lbl, TextEdit txt, bool aLabelLeft = true)
        {
            // In the two-column table, controls fill cells left to right, so whichever is added
            // first lands in column 0.
            if (aLabelLeft)
            {
                aContainer.Controls.Add(lbl);
                aContainer.Controls.Add(txt);
            }
            else
            {
                aContainer.Controls.Add(txt);
                aContainer.Controls.Add(lbl);
            }
        }

        void FillPopup(bool aAny)
        {
            // Removing the old table before any early return leaves at most one table in the
            // panel.
            _PanelContent.Controls.Clear();
            if (!aAny)
                return;
            var pnlTransformations = new TableLayoutPanel();
            pnlTransformations.AutoSize = true;
            pnlTransformations.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // Two columns mean each label and box pair fills exactly one row.
            pnlTransformations.ColumnCount = 2;
            pnlTransformations.Padding = new Padding(0);
            pnlTransformations.Margin = new Padding(0);
            if (Properties.ValueNames != null)
            {
                // The row count equals the number of names. If ValueNames is null, the table stays
                // empty.
                pnlTransformations.RowCount = Properties.ValueNames.Length;
                foreach (string item in Properties.ValueNames)
                {
                    InsertItem(pnlTransformations, item);
                }
            }
            _PanelContent.Controls.Add(pnlTransformations);
            // More than two children means at least two rows. Controls[1] is the second child
            // added, which is the first row's box when the label is on the left and its label
            // otherwise.
            if (pnlTransformations.Controls.Count > 2) // if there are some controls
                pnlTransformations.Controls[1].Focus(); // focus attempted control
        }

        XtraNumberTextBox GetNumberBox(TableLayoutPanel aPanel, int aRow)
        {
            // Checks column 1 and then column 0, so the box is found whichever side the label is
            // on. Returns null if neither cell holds a box.
            return aPanel.GetControlFromPosition(1, aRow) as XtraNumberTextBox
                ?? aPanel.GetControlFromPosition(0, aRow) as XtraNumberTextBox;
        }

        void UpdatePopup()
        {
            TableLayoutPanel pnlItems = _PanelContent.Controls.Count > 0 ? (TableLayoutPanel)_PanelContent.Controls[0] : null;
            if (pnlItems != null)
            {
                int i = 0; // count of TextEdits
                for (int iRow = 0; iRow < pnlItems.RowCount; iRow++)
                {
                    if (GetNumberBox(pnlItems, iRow) is XtraNumberTextBox txt)
                    {
                        // Box n takes pair n, so NameValuePairs must have at least as many entries
                        // as there are boxes. Values use invariant culture, for example 1234 shows
                        // as '1234', and null shows as empty.
                        txt.Text = Properties.NameValuePairs[i++].Second.HasValue ? Properties.NameValuePairs[i - 1].Second.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty;
                        // The handler is attached after Text is set, so filling the box does not
                        // raise ValueChanged.
                        txt.EditValueChanged += TxtValueEditValueChanged;
                    }
                }
            }
        }

        void ModifyPopup()
        {
            // Boxes added later by InsertItem read AllowNegativeValues themselves, so only the
            // existing ones need changing here.
            if (_PanelContent.Controls.Count > 0)
            {
                TableLayoutPanel pnlItems = (TableLayoutPanel) _PanelContent.Controls[0];
                if (pnlItems != null)
                {
                    for (int iRow = 0; iRow < pnlItems.RowCount; iRow++)
                    {
                        if (GetNumberBox(pnlItems, iRow) is XtraNumberTextBox txt)
                        {
                            txt.MinimumValue = !Properties.AllowNegativeValues ? 0 : (int?) null;
                            txt.ValueFormat = "";
                        }
                    }
                }
            }
        }

        void ClearPopupEventHandlers()
        {
            TableLayoutPanel pnlItems = _PanelContent.Controls.Count > 0 ? (TableLayoutPanel)_PanelContent.Controls[0] : null;
            if (pnlItems != null)
            {
                for (int iRow = 0; iRow < pnlItems.RowCount; iRow++)
                {
                    if (GetNumberBox(pnlItems, iRow) is XtraNumberTextBox txt)
                        txt.EditValueChanged -= TxtValueEditValueChanged;
                }
            }
        }
    }
}
