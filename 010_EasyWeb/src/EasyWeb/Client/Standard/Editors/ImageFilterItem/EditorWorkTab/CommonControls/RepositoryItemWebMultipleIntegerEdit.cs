/*
 * Defines the abstract settings object for a DevExpress popup editor that holds a fixed number of
 * integers as one delimiter-joined string, such as "12 34". Typed or assigned values flow through
 * DoParseEditValue. The subclass turns the value into a string, which is split on ValuesDelimiter,
 * cut or padded to the length of ValueNames, checked as integers and rejoined by NormalizeValue.
 * CreateAndSetEditMask rebuilds the typing mask from per-tuple patterns the subclass supplies
 * whenever the sign or digit settings change. Setting ValueNames rebuilds NameValuePairs, toggles
 * the button at index 0 and raises ValueNamesChanged, and while no names are set F4 in the owning
 * editor is swallowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using EasyWeb.Client.Standard.Properties;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    /// <summary>
    /// The UserRepositoryItem attribute names the static registration method below. Subclasses
    /// supply the tuple sizes, the per-tuple mask, the value correction and the conversion of an
    /// edit value to a string.
    /// </summary>
    [ToolboxItem(false)]
    [UserRepositoryItem("RegisterWebMultipleIntegerEdit")]
    public abstract class RepositoryItemWebMultipleIntegerEdit : RepositoryItemPopupContainerEdit
    {
        #region Constants and fields

        /// <summary>
        /// aAny is true when the names just applied form a non-null, non-empty array.
        /// </summary>
        public delegate void ValueNamesChangedDelegate(bool aAny);
        /// <summary>
        /// Despite the shared parameter name, the argument here is the new AllowNegativeValues
        /// value.
        /// </summary>
        public delegate void AllowNegativeValuesChangedDelegate(bool aAny);

        /// <summary>
        /// Defaults returned by the lazy getters below; the DefaultValue attributes on the
        /// properties repeat these values for the designer.
        /// </summary>
        private readonly string rValuesDelimiterDefaultValue = " ";
        private readonly int rMaxDigitsOfNumberDefaultValue = 4;
        private readonly bool rCompressDisplayTextDefaultValue = true;
        private readonly bool rExpandEditValueToPopupValuesDefaultValue = true;
        private const bool cAllowNegativeValuesDefaultValue = false;
        private const int cTextBoxWidthDefault = 50;

        /// <summary>
        /// One entry per value name, each paired with a null value; null until ValueNames is set or
        /// Assign copies from an item that has pairs.
        /// </summary>
        private IList<Pair<string, int?>> _NameValuePairs;
        private string _ValuesDelimiter;
        /// <summary>
        /// These nullable fields mean "not set yet": the getters write the default into them on
        /// first read, and Assign copies this unset state as it is.
        /// </summary>
        private bool? _AllowNegativeValues;
        private int? _TextBoxWidth;
        private HorzAlignment _LabelPosition;
        private string[] _ValueNames;
        private int? _MaxDigitsOfNumber;
        private bool? _CompressDisplayText;
        private bool? _ExpandEditValueToPopupValues;

        /// <summary>
        /// EditorName.
        /// </summary>
        public const string EditorName = "WebMultipleIntegerEdit";

        #endregion

        #region Event

        /// <summary>
        /// ValueNamesChanged.
        /// </summary>
        public event ValueNamesChangedDelegate ValueNamesChanged;

        /// <summary>
        /// AllowNegativeValuesChanged.
        /// </summary>
        public event AllowNegativeValuesChangedDelegate AllowNegativeValuesChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of the RepositoryItemWebMultipleIntegerEdit.
        /// </summary>
        protected RepositoryItemWebMultipleIntegerEdit()
        {
            InitializeCustom();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Count of integers the editor holds, default 2; it sizes ValueNames, the empty
        /// NameValuePairs list and therefore the split in DoParseEditValue.
        /// </summary>
        public virtual int NumberOfValues
        {
            get
            {
                return 2;
            }
        }

        internal IList<Pair<string, int?>> NameValuePairs
        {
            get
            {
                return _NameValuePairs;
            }
        }

        /// <summary>
        /// DisplayFormat
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormatInfo DisplayFormat
        {
            // Re-declared getter-only and hidden from the designer, so the format cannot be set or
            // serialized through this type; GetDisplayText does not use a format.
            get
            {
                return base.DisplayFormat;
            }
        }

        /// <summary>
        /// EditFormat
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new FormatInfo EditFormat
        {
            get
            {
                return base.EditFormat;
            }
        }

        /// <summary>
        /// TextEditStyle
        /// </summary>
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new TextEditStyles TextEditStyle
        {
            // Kept at Standard, which InitializeCustom writes to the base; hiding the property
            // stops designer changes.
            get
            {
                return base.TextEditStyle;
            }
        }

        /// <summary>
        /// The cast holds because CreateMaskProperties returns this type.
        /// </summary>
        public new WebMultipleIntegerEditMaskProperties Mask
        {
            get
            {
                return (WebMultipleIntegerEditMaskProperties) base.Mask;
            }
        }

        [
            DefaultValue(" "),
            Category("Appearance")
        ]
        public string ValuesDelimiter
        {
            // A null or empty delimiter falls back to a single space and the getter stores it, so
            // assigning "" still reads back as " ".
            get
            {
                if (string.IsNullOrEmpty(_ValuesDelimiter))
                {
                    _ValuesDelimiter = rValuesDelimiterDefaultValue;
                }

                return _ValuesDelimiter;
            }
            set
            {
                if (_ValuesDelimiter == value)
                {
                    return;
                }

                _ValuesDelimiter = value;
                OnPropertiesChanged();
            }
        }

        [
            DefaultValue(false),
            Category("Behavior")
        ]
        public bool AllowNegativeValues
        {
            get
            {
                return _AllowNegativeValues ?? (_AllowNegativeValues = cAllowNegativeValuesDefaultValue).Value;
            }
            // No same-value check: every assignment rebuilds the mask and raises
            // AllowNegativeValuesChanged, but OnPropertiesChanged is not called.
            set
            {
                _AllowNegativeValues = value;
                CreateAndSetEditMask();
                OnAllowNegativeValuesChanged(value);
            }
        }

        [
            DefaultValue(cTextBoxWidthDefault),
            Category("Appearance")
        ]
        public int TextBoxWidth
        {
            get
            {
                if (!_TextBoxWidth.HasValue)
                {
                    _TextBoxWidth = cTextBoxWidthDefault;
                }

                return _TextBoxWidth.Value;
            }
            set
            {
                if (_TextBoxWidth == value)
                {
                    return;
                }

                _TextBoxWidth = value;
                OnPropertiesChanged();
            }
        }

        [
            DefaultValue(HorzAlignment.Default),
            Category("Appearance")
        ]
        public HorzAlignment LabelPosition
        {
            get
            {
                return _LabelPosition;
            }
            set
            {
                if (_LabelPosition == value)
                {
                    return;
                }

                _LabelPosition = value;
                OnPropertiesChanged();
            }
        }

        public string[] ValueNames
        {
            // Reading allocates NumberOfValues null names without rebuilding NameValuePairs; the
            // field is then non-null, which changes the F4 check in OwnerEditKeyDown.
            get
            {
                if (_ValueNames == null)
                {
                    _ValueNames = new string[NumberOfValues];
                }

                return _ValueNames;
            }
            set
            {
                // A non-null array is resized to NumberOfValues: extra names are dropped and
                // missing ones become "???", e.g. ["Width"] becomes ["Width", "???"] when
                // NumberOfValues is 2. Array.Resize allocates only when lengths differ, so a
                // correctly sized array stays shared with the caller.
                _ValueNames = value;
                if (_ValueNames != null)
                {
                    int rOldLength;
                    if ((rOldLength = _ValueNames.Length) != NumberOfValues)
                    {
                        Array.Resize(ref _ValueNames, NumberOfValues);
                        if (rOldLength < NumberOfValues)
                        {
                            for (int i = rOldLength; i < NumberOfValues; i++)
                            {
                                _ValueNames[i] = "???";
                            }
                        }
                    }
                }
                // Runs after the resize so the pairs, the button and the event all reflect the
                // final names.
                HandleSetValueNamesRepository();
                OnPropertiesChanged();
            }
        }

        [
            DefaultValue(4),
            Category("Appearance")
        ]
        public int MaxDigitsOfNumber
        {
            get
            {
                return _MaxDigitsOfNumber ?? (_MaxDigitsOfNumber = rMaxDigitsOfNumberDefaultValue).Value;
            }
            set
            {
                // Values below 1 are ignored without error, so setting 0 keeps the previous count
                // (4 by default); a real change rebuilds the mask, which bounds the digit count.
                if ((_MaxDigitsOfNumber == value)
                    || (value < 1)
                    )
                {
                    return;
                }

                _MaxDigitsOfNumber = value;
                CreateAndSetEditMask();
                OnPropertiesChanged();
            }
        }

        [
            DefaultValue(HorzAlignment.Default),
            Category("Appearance")
        ]
        public bool CompressDisplayText
        {
            get
            {
                return _CompressDisplayText ?? (_CompressDisplayText = rCompressDisplayTextDefaultValue).Value;
            }
            set
            {
                // The null test makes the first assignment always store and notify, even when it
                // equals the default; ExpandEditValueToPopupValues follows the same rule.
                if ((_CompressDisplayText != null)
                    && (_CompressDisplayText.Value == value)
                    )
                {
                    return;
                }

                _CompressDisplayText = value;
                OnPropertiesChanged();
            }
        }

        [
            DefaultValue(HorzAlignment.Default),
            Category("Appearance")
        ]
        public bool ExpandEditValueToPopupValues
        {
            get
            {
                return _ExpandEditValueToPopupValues ?? (_ExpandEditValueToPopupValues = rExpandEditValueToPopupValuesDefaultValue).Value;
            }
            set
            {
                if ((_ExpandEditValueToPopupValues != null)
                    && (_ExpandEditValueToPopupValues.Value == value)
                    )
                {
                    return;
                }

                _ExpandEditValueToPopupValues = value;
                OnPropertiesChanged();
            }
        }

        #endregion

        #region Overrides

        protected override void OnOwnerEditChanged()
        {
            // Runs when the item is bound to an editor; the KeyDown handler is attached to each
            // new owner.
            base.OnOwnerEditChanged();
            OwnerEdit.KeyDown += OwnerEditKeyDown;
        }

        #endregion

        #region Event handler

        private void OwnerEditKeyDown(object sender, KeyEventArgs e)
        {
            // Marking F4 handled stops the editor acting on that key while no value names exist.
            if (e.KeyCode == Keys.F4)
            {
                if ((_ValueNames == null)
                    || !_ValueNames.Any()
                    )
                {
                    e.Handled = true;
                }
            }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Runs once before first use of the type, so the editor name is in the DevExpress registry
        /// before any editor is created.
        /// </summary>
        static RepositoryItemWebMultipleIntegerEdit()
        {
            RegisterWebMultipleIntegerEdit();
        }

        public static void RegisterWebMultipleIntegerEdit()
        {
            // Binds the name WebMultipleIntegerEdit to the edit control, this settings type, the
            // popup-container view info and a button painter.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(EditorName, typeof(WebMultipleIntegerEdit), typeof(RepositoryItemWebMultipleIntegerEdit), typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true, null, typeof(DevExpress.Accessibility.PopupEditAccessible)));
        }

        private void HandleSetValueNamesRepository()
        {
            // Any() is true for any non-empty array, even one whose entries are all null.
            bool rAny = (_ValueNames != null) && _ValueNames.Any();
            // Each pair starts with a null value; without names, NumberOfValues default pairs are
            // built instead.
            _NameValuePairs = rAny ? new List<Pair<string, int?>>(from name in _ValueNames
                                                                  select new Pair<string, int?>(name, null)) : CreateEmptyNameValuePairsCollection().ToList();

            ModifyButtons(rAny);
            OnValueNamesChanged(rAny);
        }

        private IEnumerable<Pair<string, int?>> CreateEmptyNameValuePairsCollection()
        {
            List<Pair<string, int?>> rResult = new List<Pair<string, int?>>();
            for (int i = 0; i < NumberOfValues; i++)
            {
                rResult.Add(new Pair<string, int?>());
            }

            return rResult;
        }

        private void ModifyButtons(bool aAny)
        {
            foreach (EditorButton rButton in Buttons)
            {
                // Only the button at index 0 is toggled, and it is visible only while names exist.
                if (rButton.Index == 0)
                {
                    rButton.Visible = aAny;
                }
            }
        }

        protected void OnValueNamesChanged(bool aAny)
        {
            if (ValueNamesChanged != null)
            {
                ValueNamesChanged(aAny);
            }
        }

        protected void OnAllowNegativeValuesChanged(bool aAny)
        {
            if (AllowNegativeValuesChanged != null)
            {
                AllowNegativeValuesChanged(aAny);
            }
        }

        private void InitializeCustom()
        {
            base.TextEditStyle = TextEditStyles.Standard;
            CreateAndSetEditMask();
        }

        private void CreateAndSetEditMask()
        {
            // Builds one number pattern, e.g. \d{1,4} for the defaults or -?\d{1,4} with negatives
            // allowed; the doubled braces in the format string produce literal braces.
            string rPatternSingle = string.Format(@"{0}\d{{1,{1}}}", AllowNegativeValues ? @"-?" : string.Empty, MaxDigitsOfNumber);

            StringBuilder rPatternCombined = new StringBuilder();
            const string rDelimiter = "|";
            // Each distinct positive tuple size becomes one parenthesised alternative; sizes 1 and
            // 2 give "|(A)|(B)", and dropping the leading bar leaves "(A)|(B)".
            foreach (int rTuple in GetTuples().Where(t => t > 0).Distinct())
            {
                rPatternCombined.AppendFormat("{0}({1})", rDelimiter, CreateTuplesMask(rTuple, rPatternSingle));
            }

            // GetTuples must yield at least one positive size, because removing the leading bar
            // from an empty builder throws ArgumentOutOfRangeException.
            Mask.EditMask = rPatternCombined.Remove(0, rDelimiter.Length)
                .ToString();
        }

        protected abstract IEnumerable<int> GetTuples();

        protected abstract string CreateTuplesMask(int aTuple, string aPatternSingle);

        /// <summary>
        /// Returns "" for a null or empty list. Otherwise, when CompressDisplayText is on,
        /// CorrectNewValues may rewrite the list in place first. The non-empty entries are then
        /// joined with ValuesDelimiter, e.g. ["3", "", "7"] with a space gives "3 7".
        /// </summary>
        public object NormalizeValue(List<string> aNewValues)
        {
            object rResult = null;
            if ((aNewValues == null)
                || (aNewValues.Count == 0)
                )
            {
                rResult = string.Empty;
                return rResult;
            }

            if (CompressDisplayText)
            {
                CorrectNewValues(aNewValues);
            }

            StringBuilder rSb = new StringBuilder();
            foreach (string rNewText in aNewValues)
            {
                if (string.IsNullOrEmpty(rNewText))
                {
                    continue;
                }

                // Each kept entry gets the delimiter in front and the first one is stripped
                // afterwards, so skipped entries never leave doubled delimiters.
                rSb.AppendFormat("{0}{1}", ValuesDelimiter, rNewText);
            }

            if (rSb.Length > 0)
            {
                rResult = rSb.Remove(0, ValuesDelimiter.Length)
                    .ToString();
            }
            else
            {
                rResult = string.Empty;
            }

            return rResult;
        }

        protected abstract void CorrectNewValues(List<string> aNewValues);

        public override void Assign(RepositoryItem item)
        {
            // The cast throws if item is not of this type. Backing fields are copied directly, so
            // lazy defaults and setter side effects do not run, and ValueNames is cloned so the
            // two items do not share one array.
            RepositoryItemWebMultipleIntegerEdit rEdit = (RepositoryItemWebMultipleIntegerEdit) item;
            BeginUpdate();
            try
            {
                base.Assign(item);
                _ValuesDelimiter = rEdit._ValuesDelimiter;
                _AllowNegativeValues = rEdit._AllowNegativeValues;
                _TextBoxWidth = rEdit._TextBoxWidth;
                _LabelPosition = rEdit._LabelPosition;
                _ValueNames = rEdit._ValueNames == null ? null : (string[]) rEdit._ValueNames.Clone();
                _MaxDigitsOfNumber = rEdit._MaxDigitsOfNumber;
                _CompressDisplayText = rEdit._CompressDisplayText;
                _ExpandEditValueToPopupValues = rEdit._ExpandEditValueToPopupValues;
                // The pairs are rebuilt from the copied names, so their values start as null
                // instead of taking the source's values.
                if (rEdit._NameValuePairs != null)
                {
                    HandleSetValueNamesRepository();
                }

                // Rebuilt because sign and digit settings may have changed; BeginUpdate and
                // EndUpdate around the whole copy group the change notifications.
                CreateAndSetEditMask();
            }
            finally
            {
                EndUpdate();
            }
        }

        protected override MaskProperties CreateMaskProperties()
        {
            return new WebMultipleIntegerEditMaskProperties();
        }

        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            // The edit value is already the joined string, so it is shown as is.
            return editValue != null ? editValue
                .ToString() : string.Empty;
        }

        /// <summary>
        /// A value given in code (a Size or Point, a number, text) is kept in the form typed text
        /// is parsed to: the delimiter-joined integers.
        /// </summary>
        protected override object ConvertToEditValue(object aValue)
        {
            // Shares the parsing used for typed text, so an invalid string throws
            // ArgumentOutOfRangeException here as well.
            return DoParseEditValue(aValue).Value;
        }

        protected override ConvertEditValueEventArgs DoParseEditValue(object aValue)
        {
            if (aValue != null)
            {
                bool rIsString;
                // Removes one delimiter at the start and one at the end; repeated delimiters
                // inside are dropped by RemoveEmptyEntries in the split.
                string rValue = Regex.Replace(ConvertEditValueToString(aValue, out rIsString), string.Format("(^{0})|({0}$)", ValuesDelimiter), string.Empty);
                aValue = rValue;
                string[] rValueParts = rValue.Split(new[] {ValuesDelimiter}, StringSplitOptions.RemoveEmptyEntries);

                // Parts beyond the number of names are dropped and missing ones become null and
                // then empty; "12 34 56" with two names keeps "12" and "34".
                Array.Resize(ref rValueParts, ValueNames.Length);
                for (int i = 0; i < rValueParts.Length; i++)
                {
                    switch (rValueParts[i])
                    {
                        case null:
                            rValueParts[i] = string.Empty;
                            break;
                        default:
                            string rPart = rValueParts[i];
                            // Only string input is checked; parts from other values are kept as
                            // the subclass converted them.
                            if (rIsString)
                            {
                                int rValueInt;
                                if (!int.TryParse(rPart, out rValueInt))
                                {
                                    // With negatives allowed, a single unparsable character such
                                    // as "-" is let through, and since TryParse left rValueInt at
                                    // 0 it becomes "0"; longer non-integers throw.
                                    if (AllowNegativeValues)
                                    {
                                        if (rPart.Length > 1)
                                        {
                                            throw new ArgumentOutOfRangeException(@"aValue", string.Format(Resources.RepositoryItemWebMultipleIntegerEdit_DoParseEditValue_FirstValueNotInteger, rPart));
                                        }
                                    }
                                    else
                                    {
                                        throw new ArgumentOutOfRangeException(@"aValue", string.Format(Resources.RepositoryItemWebMultipleIntegerEdit_DoParseEditValue_SecondValueNotInteger, rPart));
                                    }
                                }

                                // Rewriting with the invariant culture turns forms such as "007"
                                // or "+5" into "7" and "5".
                                rValueParts[i] = rValueInt.ToString(System.Globalization.CultureInfo.InvariantCulture);
                            }
                            break;
                    }
                }

                // NormalizeValue drops the empty parts, so missing values leave no gaps.
                aValue = NormalizeValue(rValueParts.ToList());
            }

            return new ConvertEditValueEventArgs(aValue);
        }

        /// <summary>
        /// Convert the given edit value to its string representation.
        /// </summary>
        /// <param name="aValue">Edit value to be converted.</param>
        /// <param name="aIsString">Value is allready in string format.</param>
        protected abstract string ConvertEditValueToString(object aValue, out bool aIsString);

        #endregion
    }
}
