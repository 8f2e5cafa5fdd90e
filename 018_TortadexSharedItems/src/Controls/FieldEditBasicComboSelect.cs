using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// Choice field editor (Basic.ComboSelect): a DevExpress ComboBoxEdit listing
    /// <see cref="ValueOptionItem"/>s by their Text; the value is the chosen item's Value. With
    /// EnableTextEditor a typed text that matches no item is the value itself, and a value that
    /// matches no item is shown as it is.
    /// </summary>
    public sealed partial class FieldEditBasicComboSelect : FieldEditBaseStringBindableValue
    {
        private bool _Nullable = true;

        public FieldEditBasicComboSelect()
        {
            InitializeComponent();

            edit_Combo.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;
            EnableTextEditor = false;

            edit_Combo.EditValueChanged += (sender, args) => DoEditValueChanged();
            edit_Combo.Enter += (sender, args) => DoEditEnter();
            edit_Combo.Leave += (sender, args) => DoEditLeave();
        }

        // PROPERTIES

        /// <summary>
        /// The items offered, in list order.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ValueOptionItem[] Items
        {
            get { return edit_Combo.Properties.Items.OfType<ValueOptionItem>().ToArray(); }
        }

        [Bindable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object EditValue
        {
            get
            {
                object value = edit_Combo.EditValue;
                var item = value as ValueOptionItem;
                string result = item != null ? item.Value : (DataUtils.IsNull(value) ? null : Convert.ToString(value));
                if (string.IsNullOrEmpty(result))
                    return Nullable ? null : string.Empty;
                // A typed text that names an item stands for that item.
                if (item == null)
                {
                    var byText = FindItemByText(result);
                    if (byText != null)
                        return byText.Value;
                }
                return result;
            }
            set
            {
                string text = DataUtils.IsNull(value) ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(text))
                {
                    edit_Combo.EditValue = null;
                    return;
                }
                edit_Combo.EditValue = (object)FindItemByValue(text) ?? text;
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return edit_Combo.Properties.ReadOnly; }
            set { edit_Combo.Properties.ReadOnly = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(true)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set { _Nullable = value; }
        }

        /// <summary>
        /// The user may type a value that is not among the items.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        [FieldEditConfigParam]
        public bool EnableTextEditor
        {
            get { return edit_Combo.Properties.TextEditStyle == TextEditStyles.Standard; }
            set { edit_Combo.Properties.TextEditStyle = value ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor; }
        }

        // METHODS

        /// <summary>
        /// Fills the list. <paramref name="aClearItems"/> replaces the items there were (otherwise
        /// the new ones are added after them). <paramref name="aKeepEditValue"/> keeps the value the
        /// editor holds (shown by its item when the new list has one); otherwise the first item
        /// marked Selected is chosen, or none.
        /// </summary>
        public void SetItems(ValueOptionItem[] aItems, bool aClearItems, bool aKeepEditValue)
        {
            object editValue = EditValue;
            edit_Combo.Properties.Items.BeginUpdate();
            try
            {
                if (aClearItems)
                    edit_Combo.Properties.Items.Clear();
                if (aItems != null)
                    edit_Combo.Properties.Items.AddRange(aItems);
            }
            finally
            {
                edit_Combo.Properties.Items.EndUpdate();
            }

            if (aKeepEditValue)
            {
                EditValue = editValue;
            }
            else
            {
                var selected = aItems == null ? null : aItems.FirstOrDefault(it => it.Selected);
                EditValue = selected == null ? null : selected.Value;
            }
        }

        /// <summary>
        /// Shows an error at the editor; an empty text removes it.
        /// </summary>
        public void SetError(string aErrorText)
        {
            edit_Combo.ErrorText = aErrorText;
        }

        private ValueOptionItem FindItemByValue(string aValue)
        {
            return Items.FirstOrDefault(it => StringComparer.OrdinalIgnoreCase.Equals(it.Value, aValue));
        }

        private ValueOptionItem FindItemByText(string aText)
        {
            return Items.FirstOrDefault(it => StringComparer.OrdinalIgnoreCase.Equals(it.Text, aText));
        }

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_Combo);
        }

        protected override void SetToolTipText()
        {
            base.SetToolTipText();
            edit_Combo.ToolTip = ToolTipText;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
