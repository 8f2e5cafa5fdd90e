/*
 * Holds the settings for a duration editor and registers the "DurationEdit" name so that it maps
 * to XtraDurationEdit, this repository type, ButtonEditViewInfo and ButtonEditPainter. The default
 * button becomes a Delete button that clears the value, and its visibility is recomputed whenever
 * AllowNullInput or ReadOnly changes. The pattern, separator and rounding properties are read by
 * DurationHelper through this instance when GetDisplayText formats a value.
 */
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;

namespace Zenrilin.Windows.Forms.DevExpress {
    [ToolboxItem(false)]
    [UserRepositoryItem("RegisterDurationEditor")]
    public class RepositoryItemDurationEdit : RepositoryItemButtonEdit, IDurationFormatProperties {
        public const string DurationEditorName = "DurationEdit";
        
        /// <summary>
        /// Registering in the static constructor makes the editor name known before the first
        /// instance of this repository type is created.
        /// </summary>
        static RepositoryItemDurationEdit() {
            RegisterDurationEditor();
        }

        public RepositoryItemDurationEdit() {
            this.ButtonClick += OnButtonClick;
        }

        /// <summary>
        /// Read-only editors ignore the click. The cast expects the sender to be an
        /// XtraDurationEdit, and a Delete click then sets its value to null.
        /// </summary>
        void OnButtonClick(object sender, ButtonPressedEventArgs e) {
            if (this.ReadOnly)
                return;
            if (e.Button.Kind == ButtonPredefines.Delete)
                ((XtraDurationEdit)sender).EditValue = null;
        }

        /// <summary>
        /// The button shows only when AllowNullInput is exactly True and the editor is writable, so
        /// Default or False hides it. Both property setters call this, so a change to either one
        /// re-evaluates the button.
        /// </summary>
        void UpdateButtonsVisibility() {
            var deleteButton = Buttons[0];
            if (deleteButton != null)
                deleteButton.Visible = AllowNullInput == DefaultBoolean.True && !ReadOnly;
        }

        /// <summary>
        /// The base creates the default button at index 0. Turning it into a Delete button gives
        /// UpdateButtonsVisibility and OnButtonClick the button they work with.
        /// </summary>
        public override void CreateDefaultButton() {
            base.CreateDefaultButton();
            Buttons[0].Kind = ButtonPredefines.Delete;
        }

        #region Properties
        public override string EditorTypeName {
            get { return DurationEditorName; }   
        }

        public static void RegisterDurationEditor() {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(DurationEditorName, typeof(XtraDurationEdit), typeof(RepositoryItemDurationEdit), typeof(ButtonEditViewInfo), new ButtonEditPainter(), true));
        }

        /// <summary>
        /// After storing the value, the null prompt is shown for empty values only when null input
        /// is allowed.
        /// </summary>
        public override DefaultBoolean AllowNullInput {
            get { return base.AllowNullInput; }
            set { 
                base.AllowNullInput = value;
                this.NullValuePromptShowForEmptyValue = base.AllowNullInput == DefaultBoolean.True;
                UpdateButtonsVisibility();
            }
        }

        public override bool ReadOnly {
            get {
                return base.ReadOnly;
            }
            set {
                base.ReadOnly = value;
                UpdateButtonsVisibility();
            }
        }

        public DurationDisplayPatterns DisplayPattern {
            get;
            set;
        }

        /// <summary>
        /// A null field falls back to a default: "." for days, ":" for hours and minutes, and an
        /// empty string for seconds. Assigning null restores that default.
        /// </summary>
        public string DaySeparator {
            get {
                 return _DaySeparator?? ".";
            }
            set {
                _DaySeparator = value;
            }            
        }
        
        public string HourSeparator {
            get {
                return _HourSeparator?? ":";
            }
            set {
                _HourSeparator = value;
            }
        }

        public string MinuteSeparator {
            get {
                return _MinuteSeparator?? ":";
            }
            set {
                _MinuteSeparator = value;
            }
        }

        public string SecondSeparator {
            get {
                return _SecondSeparator?? "";
            }
            set {
                _SecondSeparator = value;
            }
        }
        private string _DaySeparator;
        private string _HourSeparator;
        private string _MinuteSeparator;
        private string _SecondSeparator;
        public DurationFractionRoundTypes FractionRoundType {
            get;
            set;
        }

        public byte FractionRoundPrecision {
            get;
            set;
        }

        public bool ShowSeparatorAfterTrailingPart {
            get;
            set;
        }

        public bool ShowZeroValueNaked {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// The format argument is ignored; all formatting comes from this item's pattern, separator
        /// and rounding settings.
        /// </summary>
        public override string GetDisplayText (FormatInfo format, object editValue) {
            return DurationHelper.GetFormattedValue(this, editValue);
        }
    }
}
