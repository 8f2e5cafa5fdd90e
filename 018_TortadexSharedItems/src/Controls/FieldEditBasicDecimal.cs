/*
 * Wraps a DevExpress CalcEdit as a decimal field editor that clamps to MinValue and MaxValue and
 * rounds to Precission. External writes go through the EditValue setter, which parses strings with
 * invariant culture and falls back to current culture, then to DBNull or GetDefaultValue. User
 * edits raise the inner ValueChanged event, which runs CorrectEditValue to clamp and round. The
 * counter _DisableCorrectEditValueTrigger is shared by both paths: the setter raises it so
 * programmatic writes are not corrected, and CorrectEditValue raises it so its own write does not
 * start another correction.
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

#endregion

namespace Tortadex.SharedItems.Controls
{
    public sealed class FieldEditBasicDecimal : FieldEditBase
    {
        public FieldEditBasicDecimal()
        {
            InitializeComponent();
        
			// The inner editor and both of its buttons exist by now, so the setters below can
			// index Buttons[0] and Buttons[1].
			edit_Field.StyleController = SharedResources.Instance.StyleControllerEdits;
			
			this.Precission = 2;
			this.Nullable = true;
			this.CaptionControlAutoCreate = true;

			edit_Field.EditValueChanged += delegate(object sender, EventArgs args) { DoEditValueChanged(); };
			edit_Field.Enter += delegate(object sender, EventArgs args) { DoEditEnter(); };
			edit_Field.Leave += delegate(object sender, EventArgs args) { DoEditLeave(); };
        }

        public override bool ReadOnly
        {
            get { return edit_Field.Properties.ReadOnly; }
            set
            {
                edit_Field.Properties.ReadOnly = value;
                
                // Same visibility rule as the Nullable and NullableButtonVisible setters: the
                // dropdown button hides when read-only, and the clear button needs editable,
                // nullable and NullableButtonVisible all true.
                edit_Field.Properties.Buttons[0].Visible = !edit_Field.Properties.ReadOnly;
                edit_Field.Properties.Buttons[1].Visible = !edit_Field.Properties.ReadOnly && this._Nullable && this._NullableButtonVisible;
            }
        }

        [Category("Icarus")]
        [DefaultValue(HorzAlignment.Near)]
        public DevExpress.Utils.HorzAlignment TextAlign
        {
            get { return edit_Field.Properties.Appearance.TextOptions.HAlignment; }
            set { edit_Field.Properties.Appearance.TextOptions.HAlignment = value; }
        }

        [Category("Icarus")]
        [DefaultValue("")]
        public string FormatString
        {
            get { return edit_Field.Properties.DisplayFormat.FormatString; }
            set
            {
                // An empty string turns display formatting off rather than storing an empty custom
                // format.
                if (string.IsNullOrEmpty(value))
                    edit_Field.Properties.DisplayFormat.FormatType = FormatType.None;
                else
                    edit_Field.Properties.DisplayFormat.FormatType = FormatType.Custom;
                    
                edit_Field.Properties.DisplayFormat.FormatString = value;
            }
        }
        
        public override TypeCode EditTypeCode
        {
            get { return TypeCode.Decimal; }
        }

        [Bindable(true)]
        [Category("Icarus")]
        [DefaultValue(null)]
        public decimal? Value
        {
            get
			{
				object obj = EditValue;
				return Zenrilin.Data.DataUtils.IsNull(obj) ? (decimal?) null : Convert.ToDecimal(obj);
			}
			set
			{
				this.EditValue = value;
			}
        }
        
        [Bindable(true)]
        public override object EditValue
        {
            get
			{
				object result = null;
				try
				{
					// Reads the CalcEdit's typed Value. Unlike the date editor, an empty editor
					// returns null here even when Nullable is false.
					if (edit_Field.EditValue != null && (edit_Field.EditValue is System.DBNull) == false)
						result = edit_Field.Value;
				}
				catch { result = GetDefaultValue(); }
				
				return result;
			}
			set
			{
				// Blocks CorrectEditValue for the write below. The finally block lowers the
				// counter again, including after the early return for null input.
				this._DisableCorrectEditValueTrigger++;
				try
				{
					if (Zenrilin.Data.DataUtils.IsNull(value))
					{
						this.edit_Field.EditValue = (this.Nullable) ? System.DBNull.Value : (object) GetDefaultValue();
						return;
					}

					try
					{
						string text = value as string;
						// Strings use NumberStyles.Float with invariant culture, so "1.5" gives
						// 1.5 and "1e3" gives 1000. Other types go through Convert. If both fail,
						// the current culture is tried.
						this.edit_Field.EditValue = (text != null)
							? decimal.Parse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture)
							: Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
					}
					catch
					{
						try { this.edit_Field.EditValue = Convert.ToDecimal(value); }
						catch { this.edit_Field.EditValue = (this.Nullable) ? System.DBNull.Value : (object) GetDefaultValue(); }
					}
				}
				finally
				{
					this._DisableCorrectEditValueTrigger--;
				}
			}
        }
		
		/// <summary>
		/// With DefaultValue empty, a nullable field gets null and a non-nullable one gets 0
		/// through GetValueOrDefault.
		/// </summary>
		private decimal? GetDefaultValue()
        {
			decimal? result = Zenrilin.Data.DataUtils.GetNullable<decimal>(this.DefaultValue);
			return (this.Nullable) ? result : result.GetValueOrDefault();
        }

        public override bool Nullable
        {
            get { return this._Nullable; }
            set
            {
				this._Nullable = value;
				
				edit_Field.Properties.AllowNullInput = this._Nullable ? DevExpress.Utils.DefaultBoolean.True : DevExpress.Utils.DefaultBoolean.False;
				
                edit_Field.Properties.Buttons[1].Visible = this._NullableButtonVisible && this._Nullable && !this.ReadOnly;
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
                
                edit_Field.Properties.Buttons[1].Visible = this._NullableButtonVisible && this._Nullable && !this.ReadOnly;
            }
        }
        private bool _NullableButtonVisible = true;

        [FieldEditConfigParam]
        [Category("Icarus Edit")]
        public decimal? MaxValue { get; set; }
        
        [FieldEditConfigParam]
        [Category("Icarus Edit")]
        public decimal? MinValue { get; set; }

        [FieldEditConfigParam]
        [Category("Icarus Edit")]
        [DefaultValue(2)]
        public int Precission
        {
            get { return this._Precission; }
            set
            {
				// The sign is dropped, so -3 acts as 3. For 2 the mask becomes
				// "#########################0.##": up to 26 integer digits and up to 2 decimals.
				this._Precission = Math.Abs(value);
				edit_Field.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
				edit_Field.Properties.Mask.EditMask = "#########################0." + new string('#', this._Precission);
				edit_Field.Properties.Precision = this._Precission;
            }
        }
        
        private int _Precission;

        /// <summary>
        /// Re-entrancy counter. Any value above zero makes CorrectEditValue return at once.
        /// </summary>
        private int _DisableCorrectEditValueTrigger;
        
        /// <summary>
        /// Writes DBNull directly, so CorrectEditValue does run. A nullable field keeps the null,
        /// and any other field gets GetDefaultValue back.
        /// </summary>
        private void edit_Field_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
			switch (e.Button.Kind)
			{
				case DevExpress.XtraEditors.Controls.ButtonPredefines.Delete:
					this.edit_Field.EditValue = System.DBNull.Value;
					break;
			}
        }
        
        private void CorrectEditValue()
        {
			if (_DisableCorrectEditValueTrigger > 0)
				return;

			_DisableCorrectEditValueTrigger++;
			try
			{
				// A nullable field that is empty stays empty and skips clamping.
				if (this.Nullable && (edit_Field.EditValue == null || (edit_Field.EditValue is System.DBNull) == true))
					return;
					
				decimal? tempObj = GetDefaultValue();
				// Null converts to 0. DBNull and bad text throw, which leaves GetDefaultValue in
				// place.
				try { tempObj = Convert.ToDecimal(edit_Field.EditValue); } catch { }
				
				// With MinValue 0, MaxValue 10 and Precission 2, an entry of 12.345 becomes 10 and
				// 3.14159 becomes 3.14. Math.Round rounds midpoints to even, so 2.345 becomes
				// 2.34.
				if (MinValue != null && tempObj < MinValue)
					tempObj = MinValue;
				if (MaxValue != null && tempObj > MaxValue)
					tempObj = MaxValue;
				
				if (tempObj != null)
					tempObj = Math.Round(tempObj.Value, this.Precission);
				
				// This write can raise ValueChanged again. The raised counter makes that nested
				// call return without work.
				edit_Field.EditValue = tempObj;
			}
			finally
			{
				_DisableCorrectEditValueTrigger--;
			}
        }

        private void edit_Field_ValueChanged(object sender, EventArgs e)
        {
            this.CorrectEditValue();
        }
        
        protected override void UpdateSizes()
        {
            Tortadex.SharedItems.FieldEditors.FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, edit_Field, 140);
        }

        #region Component Designer generated code
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    
        /// <summary>
        /// The Precision of 3 set here is replaced by the constructor's Precission = 2. The button
        /// order fixes indices 0 (Combo) and 1 (Delete).
        /// </summary>
        private void InitializeComponent()
        {
            this.edit_Field = new DevExpress.XtraEditors.CalcEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Field.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_Field
            // 
            this.edit_Field.Location = new System.Drawing.Point(0, 0);
            this.edit_Field.Name = "edit_Field";
            this.edit_Field.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.edit_Field.Properties.Precision = 3;
            this.edit_Field.Size = new System.Drawing.Size(128, 20);
            this.edit_Field.TabIndex = 3;
            this.edit_Field.ValueChanged += new System.EventHandler(this.edit_Field_ValueChanged);
            this.edit_Field.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.edit_Field_ButtonClick);
            // 
            // FieldEditBasicDecimal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Controls.Add(this.edit_Field);
            this.Name = "FieldEditBasicDecimal";
            this.Size = new System.Drawing.Size(492, 22);
            ((System.ComponentModel.ISupportInitialize)(this.edit_Field.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.CalcEdit edit_Field;
        #endregion
    }
}
