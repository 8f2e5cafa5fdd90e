/*
 * Edits a string field as HTML in a combined HTML editor control, with a caption that the base
 * class creates and places above the editor. The value, read-only state and editor kind are passed
 * straight through to the inner editor, and content changes are reported through
 * DoEditValueChanged. The field can never be made nullable.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Client.Components.HtmlEditor;
using Tortadex.Application;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditBasicTextHtml : FieldEditBaseStringBindableValue
    {
        #region Constructors
        public FieldEditBasicTextHtml()
        {
            InitializeComponent();
            CaptionControlAutoCreate = true;
        }
        #endregion

        #region Properties

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Nullable
        {
            // Always false. Assigning any value, even false, throws a TortadexException with the
            // localized text from Lang_Exception_Nullable.
            get { return false; }
            set
            {
                throw new TortadexException((string)Lang_Exception_Nullable);
            }
        }
        public override bool ReadOnly
        {
            get { return htmlEditorDetail.ReadOnly; }
            set { htmlEditorDetail.ReadOnly = value; }
        }

        #region EditValue
        public override object EditValue
        {
            get { return htmlEditorDetail.Content; }
            // Convert.ToString turns null into an empty string, so assigning null clears the
            // content.
            set { htmlEditorDetail.Content = Convert.ToString(value); }
        }
        #endregion
        #region BottomMargin
        /// <summary>Отступ от края поля ввода</summary>
        public override int BottomMargin
        {
            get { return Padding.Bottom; }
            // Maps to the control's bottom padding, which the designer sets to 2.
            set { Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); }
        }
        #endregion
        #region EditorKind
        [Category("Icarus Edit")]
        [DefaultValue(HtmlEditorKind.LongText)]
        public HtmlEditorKind EditorKind
        {
            get { return htmlEditorDetail.EditorKind;}
            set { htmlEditorDetail.EditorKind = value; }
        }
        #endregion

        #region EditHeight
        [FieldEditConfigParam, Category("Icarus Edit")]
        public int EditHeight
        {
            get { return htmlEditorDetail.Height; }
            set
            {
                // Sets the height of the whole control. When the caption is visible its height is
                // added, so EditHeight 200 with a 20-pixel caption gives 220, leaving the
                // requested height below the caption.
                if (CheckCaptionVisible())
                    Height = value + CaptionControl.Height;
                else
                    Height = value;
            }
        }
        #endregion
        #endregion
        #region FieldEditBase members

        protected override void UpdateSizes()
        {
            // The caption is placed on top and the HTML editor fills the space below it.
            FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, htmlEditorDetail, true);
        }
        #endregion

        private void htmlEditorDetail_ContentChanged(ITextContentEditor aSender)
        {
            DoEditValueChanged();
        }
    }
}
