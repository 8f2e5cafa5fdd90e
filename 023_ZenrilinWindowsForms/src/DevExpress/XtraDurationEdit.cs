/*
 * Provides the duration edit control. Whatever is assigned to EditValue is normalized to a
 * TimeSpan where possible, and in DisplayText export mode reading EditValue returns formatted text
 * instead. Validation cancels when the text fails to parse with the current DisplayPattern, unless
 * null input is allowed and the value is null.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Skins;
using DevExpress.LookAndFeel;

namespace Zenrilin.Windows.Forms.DevExpress {
    [ToolboxTabName("Zenrilin Controls")]
    public class XtraDurationEdit : ButtonEdit {
        /// <summary>
        /// Registers the editor whether this type or the repository type is used first.
        /// </summary>
        static XtraDurationEdit() {
            RepositoryItemDurationEdit.RegisterDurationEditor();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDurationEdit Properties {
            get { return base.Properties as RepositoryItemDurationEdit; }
        }

        public override string EditorTypeName {
            get { return RepositoryItemDurationEdit.DurationEditorName; }
        }

        public override object EditValue {
            get {
                // In DisplayText export mode, the getter returns the formatted string rather than
                // the stored TimeSpan.
                if (Properties.ExportMode == ExportMode.DisplayText)
                    return Properties.GetDisplayText(null, base.EditValue);
                return base.EditValue;
            }
            set {
                // An int is taken as seconds at 10,000,000 ticks per second, so 90 becomes
                // 00:01:30.
                if (value is int) {
                    base.EditValue = new TimeSpan((long)(int)value * 10000000);
                    return;
                }
                else if (value is long) {
                    // A long is taken as ticks.
                    base.EditValue = new TimeSpan((long)value);
                    return;
                }
                else if (value is DateTime) {
                    // A DateTime becomes its ticks since 0001-01-01, so the second day of year 1
                    // at midnight becomes one day.
                    base.EditValue = new TimeSpan(((DateTime)value).Ticks);
                    return;
                }
                else if (value is TimeSpan) {
                    base.EditValue = value;
                    return;
                }
                else if (value is string) {
                    if (String.IsNullOrEmpty((string)value)) {
                        base.EditValue = null;
                        return;
                    }

                    try {
                        base.EditValue = DurationHelper.Parse(this.Properties.DisplayPattern, (string)value);
                    }
                    catch {
                        // Text that does not parse is stored as the raw string.
                        base.EditValue = value;
                    }
                    return;
                }
                // Values that DataUtils.IsNull accepts are stored unchanged; any other type
                // becomes a zero duration.
                if (Zenrilin.Data.DataUtils.IsNull(value)) {
                    base.EditValue = value;
                    return;
                }

                base.EditValue = new TimeSpan(0, 0, 0);
            }
        }

        public XtraDurationEdit() {
            // A new editor starts with a zero duration instead of null.
            fOldEditValue = fEditValue = new TimeSpan(0);    
            this.Validating += OnValidating;
        }

        void OnValidating(object sender, CancelEventArgs e) {
            try {
                if (Properties.AllowNullInput == DefaultBoolean.True && Zenrilin.Data.DataUtils.IsNull(EditValue))
                    return;
                DurationHelper.Parse(Properties.DisplayPattern, Text);
            }
            catch {
                // Text that does not parse cancels validation.
                e.Cancel = true;
            }
        }
    }
}
