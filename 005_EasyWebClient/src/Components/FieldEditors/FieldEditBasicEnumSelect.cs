/*
 * Edits an enum-typed value through one of two overlaid DevExpress combo editors: a single-choice
 * ComboBoxEdit, or a CheckedComboBoxEdit when the enum type carries FlagsAttribute. Setting
 * EnumType drives everything: it clears the value, picks the mode and fills the active editor with
 * value/caption pairs from EnumResourceConverter. EditValue then reads and writes through
 * whichever editor is active, converting between enum members and int item values. ReadOnly,
 * NullText and AllowNullInput are pushed to both editors, and edits in either editor are reported
 * through DoEditValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Zenrilin.Localization;
using Tortadex.SharedItems.FieldEditors;

namespace EasyWeb.Client.Components.FieldEditors
{
    /// <summary>Редактор целочисленной переменной, когда её значения однозначно интерпретируются как те или иные константы перечислимого типа</summary>
    public sealed partial class FieldEditBasicEnumSelect : FieldEditBase
    {
        #region Constructors

        /// <summary>Конструктор</summary>
        public FieldEditBasicEnumSelect()
        {
            InitializeComponent();
            // The designer's label is handed to the base class as the caption. NullText and
            // AllowNullInput are then set through their own setters, which apply them to both
            // editors.
            CaptionControl = label_Caption;
            NullText = "<null>";
            AllowNullInput = DefaultBoolean.False;
        }
        #endregion

        #region Properties


        #region MultiSelect

        /// <summary>Флаг, показывающий что тип может принимать множественные значения (под "множественными" значениями в данном случае понимаются сумма предустановленных числовых значений)</summary>
        public bool MultiSelect
        {
            get { return _MultiSelect; }
            private set
            {
                // Both editors sit at the same location, so switching mode swaps which one is
                // visible and reruns layout for the one now shown. The setter is private and is
                // driven only by EnumType.
                if (_MultiSelect == value)
                    return;
                _MultiSelect = value;
                edit_multi.Visible = value;
                edit_single.Visible = !value;
                DoUpdateSizes();
            }
        }
        private bool _MultiSelect;
        #endregion
        public TextEditStyles SingleSelectTextEditStyle
        {
            get { return edit_single.Properties.TextEditStyle; }
            set
            {
                // This applies only to the single-choice editor. Layout is rerun afterwards.
                edit_single.Properties.TextEditStyle = value;
                DoUpdateSizes();
            }
        }

        #region EditSingleValue, EditMultiValue
        private object EditSingleValue
        {
            get
            {
                // No selection reads as null. Otherwise the item's Value is unboxed as int, so
                // item values must be boxed ints. It is then turned back into a member of
                // _EnumType.
                if (edit_single.SelectedIndex == -1)
                    return null;
                var val = (int)((CheckedListBoxItem)edit_single.SelectedItem).Value;
                return Enum.ToObject(_EnumType, val);
            }
            set
            {
                // Null or an empty string clears the selection. Any other value, an enum member
                // included, goes through Convert.ToInt32 and is matched exactly against item
                // values. A value with no matching item leaves index at -1, which also clears the
                // selection.
                if (value == null || (value is string && string.IsNullOrEmpty((string)value)))
                {
                    edit_single.SelectedIndex = -1;
                    return;
                }
                var byteValue = Convert.ToInt32(value);
                int index = -1;
                for (int i = 0; i < edit_single.Properties.Items.Count; i++)
                {
                    if ((int)((CheckedListBoxItem)edit_single.Properties.Items[i]).Value == byteValue)
                    {
                        index = i;
                        break;
                    }
                }
                edit_single.SelectedIndex = index;
            }
        }

        private object EditMultiValue
        {
            get
            {
                // Only checked items count, and their int values are collected before they are
                // combined.
                var lResultValues =
                    edit_multi.Properties.Items.Cast<CheckedListBoxItem>().Where(item => item.CheckState == CheckState.Checked).Select(
                        item => (int) item.Value).ToArray();
                if (!lResultValues.Any())
                    return null;
                // Item values are OR-ed so shared bits are counted once and the result stays a
                // valid combination; an empty selection returns null, not zero.
                var val = lResultValues.Aggregate(0, (acc, v) => acc | v);
                return Enum.ToObject(_EnumType, val);
            }
            set
            {
                if (value == null || (value is string && string.IsNullOrEmpty((string)value)))
                {
                    edit_multi.DeselectAll();
                    return;
                }
                // The value is split into items greedily, in list order: any item that shares a
                // bit with the remainder is checked and its value is subtracted. For items 1, 2, 4
                // and value 5: 1 is checked (remainder 4), 2 is not, and 4 is checked (remainder
                // 0).
                var lValue = Convert.ToInt32(value);
                foreach (CheckedListBoxItem item in edit_multi.Properties.Items)
                {
                    var ititemval = (int) item.Value;
                    if ((ititemval & lValue) != 0)
                    {
                        item.CheckState = CheckState.Checked;
                        lValue -= ititemval;
                    }
                    else
                        item.CheckState = CheckState.Unchecked;
                }
                // A nonzero remainder means the value could not be built from the items, for
                // example value 8 with items 1, 2, 4. In that case every item ends up unchecked.
                if (lValue != 0)
                    foreach (CheckedListBoxItem item in edit_multi.Properties.Items)
                        item.CheckState = CheckState.Unchecked;
            }
        }
        #endregion
        #region IFieldEditBase
        #region EditValue
        /// <summary>Основное свойство - редактируемое значение</summary>
        public override object EditValue
        {
            get
            {
                // Calls go to whichever editor matches the current mode, so the form of the value
                // changes when EnumType switches between flags and non-flags types.
                if (MultiSelect)
                {
                    return EditMultiValue;
                }
                return EditSingleValue;
            }
            set
            {
                if (MultiSelect)
                    EditMultiValue = value;
                else
                    EditSingleValue = value;
            }
        }
        #endregion
        #region Caption
        public override string Caption
        {
            get { return label_Caption.Text; }
            set { label_Caption.Text = value; }
        }
        #endregion
        #region ReadOnly
        public override bool ReadOnly
        {
            // The setter gives both editors the same setting, so reading only the multi editor is
            // enough. AllowNullInput and NullText below follow the same pattern.
            get { return edit_multi.Properties.ReadOnly; }
            set
            {
                edit_multi.Properties.ReadOnly = value;
                edit_single.Properties.ReadOnly = value;
            }
        }
        #endregion
        #endregion

        #region AllowNullInput

        /// <summary>Возможность устанавливать значения null, если это позволяет тип значения</summary>
        [System.ComponentModel.DefaultValue(DefaultBoolean.False)]
        public DefaultBoolean AllowNullInput
        {
            get { return edit_multi.Properties.AllowNullInput; }
            set
            {
                edit_multi.Properties.AllowNullInput = value;
                edit_single.Properties.AllowNullInput = value;
            }
        }
        #endregion
        #region NullText

        /// <summary>Текстовое представление значения null</summary>
        [System.ComponentModel.DefaultValue("<null>")]
        public string NullText
        {
            get { return edit_multi.Properties.NullText; }
            set
            {
                edit_multi.Properties.NullText = value;
                edit_single.Properties.NullText = value;
            }
        }
        #endregion

        #region SelectedItems
        /// <summary>Зачения выбранных галочками пунктов</summary>
        /// <remarks><para>Формат: массив значений соответствующего перечислимого типа</para></remarks>
        public object[] SelectedItems
        {
            get
            {
                // Returns null in single-choice mode. Unlike EditMultiValue, it yields each
                // checked member separately instead of one combined value.
                if (!_MultiSelect)
                    return null;
                return edit_multi.Properties.Items.Cast<CheckedListBoxItem>().Where(item => item.CheckState == CheckState.Checked).Select(item => Enum.ToObject(_EnumType, item.Value)).ToArray();
            }
            set
            {
                // Ignored in single-choice mode. Items are checked by exact value match, not by
                // bit overlap as in EditMultiValue, so a combined value in the array checks no
                // item.
                if (!_MultiSelect)
                    return;
                if (value == null)
                    edit_multi.DeselectAll();
                else
                {
                    var multivalue = value.Cast<int>().ToArray();
                    foreach (CheckedListBoxItem item in edit_multi.Properties.Items)
                    {
                        item.CheckState = multivalue.Contains((int)item.Value) ? CheckState.Checked : CheckState.Unchecked;
                    }
                }
            }
        }
        #endregion

        #region EnumType

        /// <summary>Тип перечислимого значения</summary>
        public Type EnumType
        {
            get { return _EnumType; }
            set
            {
                // Assigning the same type again keeps the current value and items.
                if (_EnumType == value)
                    return;
                _EnumType = value;
                // The order matters. The value is cleared while the old mode still selects the old
                // editor, then the mode is chosen from the new type, and FillCombo fills the
                // editor for that mode. The other editor keeps whatever items it had.
                EditValue = null;
                MultiSelect = IsFlags(_EnumType);
                FillCombo();
            }
        }
        private Type _EnumType;

        private static bool IsFlags(System.Reflection.MemberInfo aMember)
        {
            // Attributes inherited by the member are included in the check.
            return aMember.GetCustomAttributes(true).OfType<FlagsAttribute>().Any();
        }

        private void FillCombo()
        {
            // Each pair's Key becomes the item value and its Value becomes the shown text. Both
            // editors hold CheckedListBoxItem objects, which EditSingleValue relies on when it
            // casts SelectedItem.
            var CheckedListBoxItemCollection =
                EnumResourceConverter.GetPairValues(_EnumType,null).Select(i => new CheckedListBoxItem(i.Key, i.Value)) .ToArray();
            if (MultiSelect)
            {
                edit_multi.Properties.Items.Clear();
                edit_multi.Properties.Items.AddRange(CheckedListBoxItemCollection);
                return;
            }
            edit_single.Properties.Items.Clear();
            edit_single.Properties.Items.AddRange(CheckedListBoxItemCollection);
        }
        #endregion
        #endregion

        private void Edit_OnEditValueChanged(object sender, EventArgs e)
        {
            // The designer wires both editors to this handler.
            DoEditValueChanged();
        }
        #region FieldEditBase members

        protected override void UpdateSizes()
        {
            // Only the visible editor is laid out next to the caption.
            if (_MultiSelect)
                FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_multi);
            else
                FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_single);
        }
        #endregion
    }
}
