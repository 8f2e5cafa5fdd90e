/*
 * Wraps a DevExpress DateEdit as a field editor whose value reads and writes as a nullable
 * DateTime or a plain object. The EditValue setter tries an invariant-culture conversion, then a
 * current-culture one, and finally stores DBNull or DateTimeDefaultValue, depending on Nullable.
 * The getter maps null and DBNull to null, or to DateTimeDefaultValue when the field is not
 * nullable. The two editor buttons (dropdown at index 0, clear at index 1) are shown or hidden by
 * UpdateButtonsVisibility whenever ReadOnly, Nullable or NullableButtonVisible changes.
 * InitializeComponent must run first, because those setters index into the button collection it
 * fills.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

using Tortadex.SharedItems.FieldEditors;

using System.Globalization;

#endregion

namespace Tortadex.SharedItems.Controls
{
    public sealed class FieldEditBasicDate : FieldEditBase
    {
        /// <summary>
        /// Today's date with the time part cut off, computed once when the type is first
        /// initialized and then kept for the life of the process.
        /// </summary>
        public static readonly DateTime DateTimeDefaultValue = DateTime.Now.Date;

        public FieldEditBasicDate()
        {
            InitializeComponent();
			
			// InitializeComponent has already created edit_Date and both buttons, so the property
			// setters below can touch Buttons[0] and Buttons[1].
			edit_Date.StyleController = SharedResources.Instance.StyleControllerEdits;
			
			this.Nullable = true;
			this.ReadOnly = false;
			this.CaptionControlAutoCreate = true;
			
			// Forwards the inner editor's change and focus events to the FieldEditBase hooks, so
			// the base class sees edits made inside the DateEdit.
			edit_Date.EditValueChanged += delegate(object sender, EventArgs args) { DoEditValueChanged(); };
			edit_Date.Enter += delegate(object sender, EventArgs args) { DoEditEnter(); };
			edit_Date.Leave += delegate(object sender, EventArgs args) { DoEditLeave(); };
        }

        /// <summary>
        /// The flag lives on the inner editor, and changing it recomputes which buttons are shown.
        /// </summary>
        public override bool ReadOnly
        {
            get { return edit_Date.Properties.ReadOnly; }
            set
            {
                edit_Date.Properties.ReadOnly = value;
                this.UpdateButtonsVisibility();
            }
        }

        [Category("Icarus")]
        [DefaultValue(HorzAlignment.Near)]
        public DevExpress.Utils.HorzAlignment TextAlign
        {
            get { return edit_Date.Properties.Appearance.TextOptions.HAlignment; }
            set { edit_Date.Properties.Appearance.TextOptions.HAlignment = value; }
        }
    
        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public DateTime? Value
        {
            get
			{
				object obj = EditValue;
				// Goes through EditValue, so a non-nullable field with no date gives
				// DateTimeDefaultValue here instead of null.
				return Zenrilin.Data.DataUtils.IsNull(obj) ? (DateTime?) null : Convert.ToDateTime(obj);
			}
			set
			{
				this.EditValue = value;
			}
        }

        public override TypeCode EditTypeCode
        {
            get { return TypeCode.DateTime; }
        }

        [Bindable(true)]
        public override object EditValue
        {
            get
            {
				object result = null;
				try
				{
					// Null and DBNull both stay null. A value that fails conversion yields
					// DateTimeDefaultValue even when Nullable is true.
					if (this.edit_Date.EditValue != null && (this.edit_Date.EditValue is System.DBNull) == false)
						result = Convert.ToDateTime(this.edit_Date.EditValue, CultureInfo.InvariantCulture);
				}
				catch { result = DateTimeDefaultValue; }
				
				if (result == null && !this.Nullable)
					result = DateTimeDefaultValue;
				
				return result;
            }
            set
            {
				// Null is kept only when Nullable is true. Otherwise it is replaced by
				// DateTimeDefaultValue.
				if (Zenrilin.Data.DataUtils.IsNull(value))
				{
					this.edit_Date.EditValue = (this.Nullable) ? System.DBNull.Value : (object) DateTimeDefaultValue;
					return;
				}
				
				try
				{
					// An invariant-format value converts on the first try. Text only the user's
					// current culture can parse succeeds on the second. Anything else falls to the
					// last catch.
					this.edit_Date.EditValue = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
				}
				catch
				{
					try
					{
						this.edit_Date.EditValue = Convert.ToDateTime(value);
					}
					catch
					{
						this.edit_Date.EditValue = (this.Nullable) ? System.DBNull.Value : (object) DateTimeDefaultValue;
					}
				}
            }
        }

        public override bool Nullable
        {
            get { return this._Nullable; }
            set
            {
				this._Nullable = value;
				// Keeps the DevExpress null-input setting in step with this flag, so clearing text
				// in the editor is allowed only for nullable fields.
				edit_Date.Properties.AllowNullInput = this._Nullable ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
				this.UpdateButtonsVisibility();
            }
        }
        
        private bool _Nullable;

        [FieldEditConfigParam]
        [Category("Icarus Edit")]
        [DefaultValue(true)]
        public bool NullableButtonVisible
        {
            get { return _NullableButtonVisible; }
            set
            {
                _NullableButtonVisible = value;
                this.UpdateButtonsVisibility();
            }
        }
        private bool _NullableButtonVisible = true;

        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public string Format
        {
            // The getter reports the mask only. The setter writes the same string to the mask,
            // display and edit formats.
            get { return edit_Date.Properties.Mask.EditMask; }
            set
            {
				edit_Date.Properties.Mask.EditMask = value;
				edit_Date.Properties.DisplayFormat.FormatString = value;
				edit_Date.Properties.EditFormat.FormatString = value;
            }
        }

        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public bool VistaTime
        {
			get { return this.edit_Date.Properties.VistaEditTime == DevExpress.Utils.DefaultBoolean.True; }
			set { this.edit_Date.Properties.VistaEditTime = value ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False; }
        }
    
        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public string VistaTimeFormat
        {
			get { return edit_Date.Properties.VistaTimeProperties.EditMask; }
			set { edit_Date.Properties.VistaTimeProperties.EditMask = value; }
        }

        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public string CalendarViewStyle
        {
            get { return edit_Date.Properties.VistaCalendarViewStyle.ToString(); }
            set { this.SetCalendarView(value); }
        }

        /// <summary>
        /// An empty value restores the default calendar view with the short-date mask "d". A name
        /// that Enum.TryParse matches (case-sensitively) sets that view and uses "Y" for YearView
        /// or "d" for any other. An unmatched name changes nothing. Either path overwrites any mask
        /// set through Format.
        /// </summary>
        private void SetCalendarView(string value)
        {
			value = Zenrilin.Utils.StringUtils.SafeToString(value);
			if (value.Length == 0)
			{
				edit_Date.Properties.VistaCalendarViewStyle = DevExpress.XtraEditors.VistaCalendarViewStyle.Default;
				edit_Date.Properties.Mask.EditMask = "d";
				edit_Date.Properties.Mask.UseMaskAsDisplayFormat = true;
			}
			else
			{
				DevExpress.XtraEditors.VistaCalendarViewStyle style;
				if (Enum.TryParse(value, out style))
				{
					edit_Date.Properties.VistaCalendarViewStyle = style;
					if (style == DevExpress.XtraEditors.VistaCalendarViewStyle.YearView)
					{
						edit_Date.Properties.Mask.EditMask = "Y";
						edit_Date.Properties.Mask.UseMaskAsDisplayFormat = true;
					}
					else
					{
						edit_Date.Properties.Mask.EditMask = "d";
						edit_Date.Properties.Mask.UseMaskAsDisplayFormat = true;
					}
				}
			}
        }

        /// <summary>
        /// The clear button writes DBNull straight to the inner editor and bypasses the EditValue
        /// setter. It is visible only for nullable, editable fields.
        /// </summary>
        private void edit_Date_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
			if (this.ReadOnly)
				return;
				
			switch (e.Button.Kind)
			{
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
					this.edit_Date.EditValue = System.DBNull.Value;
					break;
			}
        }

        protected override void UpdateSizes()
        {
            Tortadex.SharedItems.FieldEditors.FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, edit_Date, 140);
        }
    
        private void UpdateButtonsVisibility()
        {
            // Index 1 is the Delete button and index 0 the Combo button, in the order
            // InitializeComponent adds them.
            edit_Date.Properties.Buttons[1].Visible = this._NullableButtonVisible && this._Nullable && !this.ReadOnly;
            edit_Date.Properties.Buttons[0].Visible = !this.ReadOnly;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// The order of the AddRange entries fixes the button indices used in
        /// UpdateButtonsVisibility.
        /// </summary>
        private void InitializeComponent()
        {
            this.edit_Date = new DevExpress.XtraEditors.DateEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Date
            // 
            this.edit_Date.EditValue = null;
            this.edit_Date.Location = new System.Drawing.Point(0, 0);
            this.edit_Date.Name = "edit_Date";
            this.edit_Date.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edit_Date.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_Date.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Date_Properties_ButtonClick);
            this.edit_Date.Size = new System.Drawing.Size(128, 20);
            this.edit_Date.TabIndex = 4;
            // 
            // FieldEditBasicDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Date);
            this.Name = "FieldEditBasicDate";
            this.Size = new System.Drawing.Size(492, 22);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Date.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.DateEdit edit_Date;

        #endregion
    }
}
