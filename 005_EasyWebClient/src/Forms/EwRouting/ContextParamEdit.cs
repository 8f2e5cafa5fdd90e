/*
 * Provides a WinForms control that edits one routing context parameter and exchanges its value as
 * a string. InitParam reads a parameter provider, sets the parameter type, and fills the drop-down
 * with the provider's value items when the type is Values. Setting ParamType makes the matching
 * editor visible: a combo box, a text box or a spin box. EditValue then converts between a string
 * and whichever editor that type selects, so InitParam should run before EditValue is read or
 * written.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Zenrilin.Data;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Forms.EwRouting
{
    public class ContextParamEdit : UserControl
    {
        public ContextParamEdit()
            : base()
        {
            this.InitializeComponent();
        }
        

        private EwRoutingContextParamValueItem[] _Values;
        /// <summary>
        /// Defaults to String, but the field initializer bypasses the property setter, so no editor
        /// is made visible until ParamType is assigned.
        /// </summary>
        private EwRoutingContextParamType _ParamType = EwRoutingContextParamType.String;

        private System.ComponentModel.IContainer components;
        private TextEdit edit_String;
        private EditLabel label_ParamName;
        private ComboBoxEdit edit_Values;
        private ModuleIndex moduleIndex;
        private SpinEdit edit_Int;

        protected EwRoutingContextParamType ParamType
        {
            get { return _ParamType; }
            // Only makes the matching editor visible and resets its value; the other two editors'
            // visibility is not touched here.
            set
            {
                _ParamType = value;
                switch(_ParamType)
                {
                    case EwRoutingContextParamType.Values:
                        this.edit_Values.Visible = true;
                        break;
                    case EwRoutingContextParamType.String:
                        this.edit_String.Visible = true;
                        this.edit_String.EditValue = string.Empty;
                        break;
                    case EwRoutingContextParamType.Int:
                        this.edit_Int.Visible = true;
                        this.edit_Int.EditValue = 0;
                        break;
                }
            }
        }

        public void InitParam(EwRoutingSchemaContextParamProviderInfo aParamProvider)
        {
            // The type is assigned first because the Values check below reads it back through the
            // property.
            this.ParamType = aParamProvider.ParamType;
            this.ParamIdentifier = aParamProvider.Identifier;
            this.ParamName = aParamProvider.Name;
            if(this.ParamType == EwRoutingContextParamType.Values)
            {
                this._Values = aParamProvider.GetValues();
                foreach(EwRoutingContextParamValueItem valItem in this._Values)
                {
                    // Items are appended to whatever the combo already holds.
                    this.edit_Values.Properties.Items.Add(valItem);
                }
            }
        }

        public string EditValue
        {
            get
            {
                // Every branch yields null when nothing usable is entered, so callers can treat
                // null as "no value".
                switch(this._ParamType)
                {
                    case EwRoutingContextParamType.Values:
                        EwRoutingContextParamValueItem enumValue = this.edit_Values.SelectedItem as EwRoutingContextParamValueItem;
                        if(enumValue != null)
                            return enumValue.Value;
                        break;
                    case EwRoutingContextParamType.String:
                        string strVal = Convert.ToString(this.edit_String.EditValue);
                        if(string.IsNullOrEmpty(strVal))
                            return null;
                        return strVal;
                    case EwRoutingContextParamType.Int:
                        // A value that cannot convert to int becomes null, then an empty string,
                        // then null; 42 yields "42".
                        string intVal = Convert.ToString(DataUtils.ConvertOrDefault<int?>(this.edit_Int.EditValue, null));
                        if (string.IsNullOrEmpty(intVal))
                            return null;
                        return intVal;
                }
                return null;
            }
            set
            {
                switch(this._ParamType)
                {
                    case EwRoutingContextParamType.Values:
                        int index = 0;
                        foreach(EwRoutingContextParamValueItem item in this.edit_Values.Properties.Items)
                        {
                            // Matching ignores case ordinally, so "ABC" selects an item whose
                            // Value is "abc". The first match wins, and no match clears the
                            // selection below.
                            if(StringComparer.OrdinalIgnoreCase.Compare(item.Value, value) == 0)
                            {
                                this.edit_Values.SelectedIndex = index;
                                return;
                            }
                            index++;
                        }
                        this.edit_Values.EditValue = null;
                        break;
                    case EwRoutingContextParamType.String:
                        // Null is shown as an empty text, which the getter turns back into null.
                        this.edit_String.EditValue = value ?? string.Empty;
                        break;
                    case EwRoutingContextParamType.Int:
                        // Text that does not parse becomes 0, so setting "x" and reading back
                        // gives "0", not null.
                        this.edit_Int.EditValue = DataUtils.ConvertOrDefault<int>(value, 0);
                        break;
                }
            }
        }

        public string ParamName
        {
            get { return this.label_ParamName.Text; }
            protected set { this.label_ParamName.Text = value; }
        }

        public string ParamIdentifier
        {
            get;
            protected set;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child editors, applies their layout from the resource file, and disallows
        /// null input on the combo.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextParamEdit));
            this.edit_String = new TextEdit();
            this.label_ParamName = new EditLabel();
            this.edit_Values = new ComboBoxEdit();
            this.moduleIndex = new ModuleIndex();
            this.edit_Int = new SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_String.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Values.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Int.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_String
            // 
            resources.ApplyResources(this.edit_String, "edit_String");
            this.edit_String.Name = "edit_String";
            // 
            // label_ParamName
            // 
            this.label_ParamName.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label_ParamName, "label_ParamName");
            this.label_ParamName.ForeColor = System.Drawing.Color.Black;
            this.label_ParamName.Name = "label_ParamName";
            // 
            // edit_Values
            // 
            resources.ApplyResources(this.edit_Values, "edit_Values");
            this.edit_Values.Name = "edit_Values";
            this.edit_Values.Properties.AllowNullInput = DefaultBoolean.False;
            this.edit_Values.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("edit_Values.Properties.Buttons"))});
            this.edit_Values.Properties.NullText = resources.GetString("edit_Values.Properties.NullText");
            this.edit_Values.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // 
            // edit_Int
            // 
            resources.ApplyResources(this.edit_Int, "edit_Int");
            this.edit_Int.Name = "edit_Int";
            this.edit_Int.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton()});
            // 
            // ContextParamEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Int);
            this.Controls.Add(this.edit_Values);
            this.Controls.Add(this.edit_String);
            this.Controls.Add(this.label_ParamName);
            this.Name = "ContextParamEdit";
            ((System.ComponentModel.ISupportInitialize)(this.edit_String.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Values.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_Int.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
