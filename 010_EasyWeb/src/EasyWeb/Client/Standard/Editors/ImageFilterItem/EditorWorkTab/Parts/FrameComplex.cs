/*
 * Supplies the image filter editor with its complex frame panel, a part built on
 * ImageFilterPartBase that identifies itself by the complex frame attribute type name and a fixed
 * priority of 1. The constructor first builds a label and a numeric text box from the form's
 * resources, then runs the default setup, which is empty. The numeric box is the only control
 * wired to an event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Tortadex.Application;

using Tortadex.SharedItems;

using System.Xml.Linq;

using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    /// <summary>
    /// Panel for the complex frame filter; it edits no values, so SetControlValues reads nothing
    /// and GetControlValues hands the element back unchanged.
    /// </summary>
    public class FrameComplex : ImageFilterPartBase
    {
        private IContainer components;
        private LabelControl labelToDo;
        /// <summary>
        /// Formatted with "0" for display, edit and value, and given no minimum or maximum.
        /// </summary>
        private XtraNumberTextBox txtTest;

        protected override string ProcessorTypeName
        {
            get
            {
                // The name is cached on first read, so only the first call sets it to the complex
                // frame attribute type.
                if (!String.IsNullOrEmpty(this._ProcessorTypeName))
                    return this._ProcessorTypeName;
                return this._ProcessorTypeName = CommonUtils.cAttributeTypeFrameComplexValue;
            }
        }

       
        protected override int GetPriority()
        {
            return 1;
        }

        public FrameComplex()
        {
            // Controls are created before SetDefaultValues runs, so any default setup added later
            // can write to them.
            this.InitializeComponent();
            this.SetDefaultValues();

            // Default styling is applied only at run time, not in the designer.
            if (TortadexApplication.RuntimeMode)
                SharedResources.SetDefaultStyle(this);
        }

        #region Public methods

        protected override void SetDefaultValues()
        {
           

        }

        protected override void SetControlValues(XElement xe)
        {
            // A null element is rejected even though no values are read yet.
            if (xe == default(XElement))
                throw new ArgumentNullException("XElement xe");



        }

        protected override XElement GetControlValues(XElement xe)
        {
            return xe;
        }
        #endregion

        #region Events

        /// <summary>
        /// The test box's EditValueChanged is wired here, so any edit marks the content changed.
        /// </summary>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            OnContentChanged();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {

            // Only the designer container is released, and only on an explicit dispose;
            // base.Dispose runs in both cases.
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended while the two controls are added, so it is computed once at the end;
        /// sizes and positions come from the FrameComplex resource file.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameComplex));
            this.labelToDo = new DevExpress.XtraEditors.LabelControl();
            this.txtTest = new EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls.XtraNumberTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtTest.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelToDo
            // 
            resources.ApplyResources(this.labelToDo, "labelToDo");
            this.labelToDo.Name = "labelToDo";
            // 
            // txtTest
            // 
            resources.ApplyResources(this.txtTest, "txtTest");
            this.txtTest.MaximumValue = null;
            this.txtTest.MinimumValue = null;
            this.txtTest.Name = "txtTest";
            this.txtTest.Properties.DisplayFormat.FormatString = "0";
            this.txtTest.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTest.Properties.EditFormat.FormatString = "0";
            this.txtTest.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtTest.ValueFormat = "0";
            this.txtTest.EditValueChanged += new System.EventHandler(this.control_ValueChanged);
            // 
            // FrameComplex
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Komplexní rámeček";
            this.Controls.Add(this.txtTest);
            this.Controls.Add(this.labelToDo);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "FrameComplex";
            ((System.ComponentModel.ISupportInitialize)(this.txtTest.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
