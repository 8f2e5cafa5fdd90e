/*
 * Edits a duration as a nullable count of whole seconds, wrapping the XtraDurationEdit created in
 * InitializeComponent. Values written through Value or EditValue pass through ConvertToTypedValue
 * and reach the editor as ticks. Reads convert the editor's value back to seconds. The Nullable
 * flag decides whether empty input is stored as DBNull and whether an empty read becomes
 * TimeSpan.Zero. The display and separator properties forward straight to the editor's Properties,
 * and DisplayPattern also controls how string values are parsed. Editor events are forwarded to
 * the base class's DoEditValueChanged, DoEditEnter and DoEditLeave.
 */
using System;
using System.Windows.Forms;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Data;
using Zenrilin.Windows.Forms.DevExpress;

namespace Tortadex.SharedItems.Controls
{
    public sealed partial class FieldEditBasicDuration : FieldEditBase
    {
        /// <summary>
        /// Backs Nullable; the constructor sets it to true through the property, so the editor's
        /// null settings are applied along with it.
        /// </summary>
        private bool _Nullable = false;

        /// <summary>
        /// Returned by EditValue for an empty non-nullable field; its total seconds, 0, is also
        /// what ConvertToTypedValue yields for types it does not recognize.
        /// </summary>
        public static readonly TimeSpan TimeSpanDefaultValue = TimeSpan.Zero;
        
        // CONSTRUCTOR

        public FieldEditBasicDuration()
        {
            // Must run first, because every property set below forwards to editControl, which
            // InitializeComponent creates.
            InitializeComponent();

            editControl.StyleController = SharedResources.Instance.StyleControllerEdits;

            Nullable = true;
            ReadOnly = false;
            CaptionControlAutoCreate = true; // Dizajner zostavy nezistí InheritanceLevel, na manuálne overenie by bolo treba použiť Component.DesignMode

            // Forward the inner editor's events to the base class handlers so this field reports
            // changes and focus the same way other field editors do.
            editControl.EditValueChanged += (sender, args) => { DoEditValueChanged(); };
            editControl.Enter += (sender, args) => { DoEditEnter(); };
            editControl.Leave += (sender, args) => { DoEditLeave(); };
        }

        // PROPERTIES

        [System.ComponentModel.Bindable(true)]
        [System.ComponentModel.Category("Tortadex")]
        [System.ComponentModel.DefaultValue(null)]
        public int? Value
        {
            // Reads go through EditValue and then ConvertToTypedValue again, so a non-nullable
            // empty field, returned there as TimeSpan.Zero, reads here as 0.
            get { return ConvertToTypedValue(EditValue); }
            set { EditValue = value; }
        }

        /// <summary>
        /// Turns a supported value into whole seconds: values DataUtils.IsNull accepts give null, a
        /// TimeSpan is truncated (90.7 seconds gives 90), int and long are taken as seconds
        /// already, and a string is parsed with the current DisplayPattern.
        /// </summary>
        private int? ConvertToTypedValue(object aEditValue)
        {
            if (DataUtils.IsNull(aEditValue)) return null;
            else if (aEditValue is TimeSpan) return (int)((TimeSpan)aEditValue).TotalSeconds;
            else if (aEditValue is int) return (int)aEditValue;
            else if (aEditValue is long) return (int)(long)aEditValue;
            else if (aEditValue is string) return (int)DurationHelper.Parse(editControl.Properties.DisplayPattern, aEditValue.ToString()).TotalSeconds;
            // Any other type falls back to 0 seconds rather than null.
            return (int)TimeSpanDefaultValue.TotalSeconds;
        }

        public override System.TypeCode EditTypeCode
        {
            // Reports Int32 as the edit type, matching the seconds exposed by Value rather than
            // the editor's duration display.
            get { return System.TypeCode.Int32; }
        }

        [System.ComponentModel.Bindable(true)]
        public override object EditValue
        { 
            get 
            {
                object value = null;
	            try
	            {
		            // Null and DBNull in the editor skip conversion and leave value null for the
		            // Nullable check below.
		            if (editControl.EditValue != null && !(editControl.EditValue is DBNull))
                    {
                        value = ConvertToTypedValue(editControl.EditValue);
                    }                   
	            }
	            catch
	            {
		            // Catching here means a conversion failure does not escape the getter.
		            value = editControl.EditValue; // Vratenie nevalidnej hodnoty
	            }
                             
                // Empty input in a non-nullable field reads as TimeSpan.Zero, which is a TimeSpan
                // rather than an int.
                if (value == null && !Nullable)
                {
                    value = TimeSpanDefaultValue;
                }

                return value;
            }

            set
            {
                // When not Nullable, a null value is not stored as DBNull but continues to the
                // conversion below.
                if (DataUtils.IsNull(value) && Nullable)
                {
                    editControl.EditValue = DBNull.Value;
                    return;
                }

				try
				{
					// The editor receives ticks, at 10,000,000 per second, so 90 seconds becomes
					// 900,000,000. A failed conversion is swallowed and leaves the previous editor
					// value in place.
					editControl.EditValue = ConvertToTypedValue(value) * 10000000L;
				}
				catch
				{
				}
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(false)]
        public override bool ReadOnly
        {
            get { return editControl.Properties.ReadOnly; }
            set { editControl.Properties.ReadOnly = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(null)]
        public string NullValuePrompt
        {
            get { return editControl.Properties.NullValuePrompt; }
            set { editControl.Properties.NullValuePrompt = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(true)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                // Mirrors the flag into the editor's AllowNullInput and
                // NullValuePromptShowForEmptyValue so the editor's null handling matches what the
                // EditValue setter stores.
                editControl.Properties.AllowNullInput = _Nullable ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
                editControl.Properties.NullValuePromptShowForEmptyValue = _Nullable;
            }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(null)]
        public DurationDisplayPatterns DisplayPattern
        {
            get { return editControl.Properties.DisplayPattern; }
            // Changing this also changes how ConvertToTypedValue parses string values, not just
            // how durations are shown.
            set { editControl.Properties.DisplayPattern = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(".")]
        public string DaySeparator
        {
            get { return editControl.Properties.DaySeparator; }
            set { editControl.Properties.DaySeparator = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(":")]
        public string HourSeparator
        {
            get { return editControl.Properties.HourSeparator; }
            set { editControl.Properties.HourSeparator = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(":")]
        public string MinuteSeparator
        {
            get { return editControl.Properties.MinuteSeparator; }
            set { editControl.Properties.MinuteSeparator = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(":")]
        public string SecondSeparator
        {
            get { return editControl.Properties.SecondSeparator; }
            set { editControl.Properties.SecondSeparator = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(null)]
        public DurationFractionRoundTypes FractionRoundType
        {
            get { return editControl.Properties.FractionRoundType; }
            set { editControl.Properties.FractionRoundType = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(0)]
        public byte FractionRoundPrecision
        {
            get { return editControl.Properties.FractionRoundPrecision; }
            set { editControl.Properties.FractionRoundPrecision = value; }
        }

        [System.ComponentModel.Category("Tortadex Edit")]
        [System.ComponentModel.DefaultValue(0)]
        public bool ShowSeparatorAfterTrailingPart
        {
            get { return editControl.Properties.ShowSeparatorAfterTrailingPart; }
            set { editControl.Properties.ShowSeparatorAfterTrailingPart = value; }
        }

        // METHODS

        protected override void UpdateSizes()
        {
            // Lays out the caption and editControl through FieldEditHelper, passing 140 as the
            // maximum edit size argument.
            FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, editControl, 140);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on an explicit Dispose, before the base
            // class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
    }
}
