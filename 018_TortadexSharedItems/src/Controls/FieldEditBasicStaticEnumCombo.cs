/*
 * Offers the values of one server static enumeration in a drop-down combo and holds the chosen
 * value as a string. LoadItems reads the items when EditInit runs (while AutoInit is on), and
 * again whenever StaticEnumIdentifier changes after a first load. A value set before the items
 * exist stays in the combo as raw text. LoadItems reads the value before refilling and writes it
 * back afterwards, so that text is then swapped for its matching item.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using Tortadex.CentaurClient;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;

namespace Tortadex.SharedItems.Controls
{
    /// <summary>
    /// Field editor choosing a value of a server static enumeration (Basic.StaticEnumCombo), e.g.
    /// StaticEnumIdentifier "module:Enum.Name". The items (names shown, values kept) are loaded
    /// from the server when the editor initializes (AutoInit) or when the identifier changes
    /// afterwards; the value is the chosen item's value as a string.
    /// </summary>
    public sealed partial class FieldEditBasicStaticEnumCombo : FieldEditBaseStringBindableValue, ISupportInitialize
    {
        private bool _Nullable = true;
        private string _StaticEnumIdentifier;
        private bool _AutoInit = true;
        /// <summary>
        /// Set by the first LoadItems. Until then a new StaticEnumIdentifier is only stored, and
        /// the EditInit load reads it.
        /// </summary>
        private bool _ItemsLoaded;

        public FieldEditBasicStaticEnumCombo()
        {
            InitializeComponent();

            edit_Combo.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;

            // The combo's own event carries the change notification, because the EditValue setter
            // below writes only to the combo and never reaches the base setter that raises it.
            edit_Combo.EditValueChanged += (sender, args) => DoEditValueChanged();
            edit_Combo.Enter += (sender, args) => DoEditEnter();
            edit_Combo.Leave += (sender, args) => DoEditLeave();
        }

        // PROPERTIES

        /// <summary>
        /// Full identifier of the static enumeration whose values are offered.
        /// </summary>
        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(null)]
        [FieldEditConfigParam]
        public string StaticEnumIdentifier
        {
            get { return _StaticEnumIdentifier; }
            set
            {
                _StaticEnumIdentifier = value;
                // Once loaded, a new identifier loads its own items.
                if (_ItemsLoaded)
                    LoadItems();
            }
        }

        [System.ComponentModel.Category("Icarus")]
        [System.ComponentModel.DefaultValue(true)]
        public bool AutoInit
        {
            get { return _AutoInit; }
            set { _AutoInit = value; }
        }

        /// <summary>
        /// With AutoInit off, the base skips its automatic EditInit; the items then come only from
        /// Init or an explicit LoadItems call.
        /// </summary>
        protected override bool IsAutoInitEnabled
        {
            get { return AutoInit; }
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
                // The combo holds either a matched ValueOptionItem or the raw string of a value no
                // item matched; both come out as the plain value string.
                string result = item != null ? item.Value : (DataUtils.IsNull(value) ? null : Convert.ToString(value));
                // An empty value reads as null when Nullable, otherwise as an empty string.
                if (string.IsNullOrEmpty(result))
                    return Nullable ? null : string.Empty;
                return result;
            }
            set
            {
                // Values are written invariantly before matching, so an int 3 becomes "3" and
                // selects the item whose Value is "3".
                string text = DataUtils.IsNull(value) ? null : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                if (string.IsNullOrEmpty(text))
                {
                    edit_Combo.EditValue = null;
                    return;
                }
                // A value not (yet) among the items is kept and shown as it is.
                edit_Combo.EditValue = (object)FindItem(text) ?? text;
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

        // METHODS

        protected override void EditInit()
        {
            base.EditInit();
            LoadItems();
        }

        /// <summary>
        /// Reads the enumeration's items from the server and keeps the value the editor holds.
        /// </summary>
        public void LoadItems()
        {
            // The value is taken as a string before Clear and written back after the refill. If
            // the new list has a matching item it shows as that item, otherwise as raw text.
            object editValue = EditValue;
            edit_Combo.Properties.Items.BeginUpdate();
            try
            {
                edit_Combo.Properties.Items.Clear();
                // With no identifier, the list stays empty and the server is not asked.
                if (!string.IsNullOrEmpty(_StaticEnumIdentifier))
                {
                    // Item values are written in the invariant culture, the same culture the
                    // EditValue setter uses, so the two compare as equal strings.
                    edit_Combo.Properties.Items.AddRange(StaticEnumsData.GetItems(_StaticEnumIdentifier)
                        .Select(item => new ValueOptionItem { Value = Convert.ToString(item.Value, System.Globalization.CultureInfo.InvariantCulture), Text = item.Name })
                        .ToArray());
                }
            }
            finally
            {
                edit_Combo.Properties.Items.EndUpdate();
            }
            // From here on, a change of StaticEnumIdentifier reloads the items at once.
            _ItemsLoaded = true;
            EditValue = editValue;
        }

        private ValueOptionItem FindItem(string aValue)
        {
            // Matching is ordinal and ignores case, so "open" finds an item "OPEN". Null means no
            // match, and the setter then keeps the raw text.
            return edit_Combo.Properties.Items.OfType<ValueOptionItem>()
                .FirstOrDefault(it => StringComparer.OrdinalIgnoreCase.Equals(it.Value, aValue));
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

        /// <summary>
        /// The base counts nested BeginInit calls. EditInit runs when the outermost EndInit brings
        /// the count back to zero.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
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
