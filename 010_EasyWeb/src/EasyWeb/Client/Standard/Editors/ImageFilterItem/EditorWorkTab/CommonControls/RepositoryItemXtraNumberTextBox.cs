/*
 * Defines the repository item and mask settings behind the number text box and registers them with
 * the DevExpress editor registry under one editor name, paired with the stock text-edit view info
 * and painter. The repository item swaps in its own mask properties object, which fixes the mask
 * type to regular expressions, turns off placeholders and keeps the mask out of the display
 * format. Those settings are re-declared read-only and hidden from designers, while EditMask keeps
 * an internal setter so the number text box can push in the pattern it builds.
 */
using System.Linq;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls
{
    ///<summary>
    ///<p>Repository item for number text box. The editor allows to restrict the possible number formats and 
    ///ensures correct parsing of the value. User can only enter the following characters
    ///<list type="bullet">
    ///<item>Digit from 0 to 9.</item>
    ///<item>Positive/Negtiva sign according to user culture, e.g. +/-.</item>
    ///<item>Separator for comma depending on the thread culture, e.g. ./,.</item>
    ///</list>
    ///</p>
    ///</summary> 
    [ToolboxItem(false)]
    [UserRepositoryItem("RegisterXtraNumberTextBox")]
    public class RepositoryItemXtraNumberTextBox : RepositoryItemTextEdit
    {
        /// <summary>
        /// Runs the registration once before the type is first used; XtraNumberTextBox's static
        /// constructor calls the same method.
        /// </summary>
        static RepositoryItemXtraNumberTextBox()
        {
            RegisterXtraNumberTextBox();
        }

        /// <summary>
        /// Must equal the name XtraNumberTextBox returns from EditorTypeName, since the registry
        /// entry is keyed by this string.
        /// </summary>
        internal const string XtraNumberTextBoxName = "XtraNumberTextBox";

        public override string EditorTypeName
        {
            get { return RepositoryItemXtraNumberTextBox.XtraNumberTextBoxName; }
        }

        public static void RegisterXtraNumberTextBox()
        {
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(RepositoryItemXtraNumberTextBox.XtraNumberTextBoxName, typeof(XtraNumberTextBox), typeof(RepositoryItemXtraNumberTextBox), typeof(TextEditViewInfo), new TextEditPainter(), true));
        }

        public new XtraNumberTextBoxMaskProperties Mask
        {
            // The cast relies on CreateMaskProperties below supplying this subclass as the base
            // mask object.
            get { return (XtraNumberTextBoxMaskProperties)base.Mask; }
        }

        protected override DevExpress.XtraEditors.Mask.MaskProperties CreateMaskProperties()
        {
            return new XtraNumberTextBoxMaskProperties();
        }

    }

    ///<summary>Mask properties for XtraNumberTextBox</summary>
    [ToolboxItem(false)]
    public class XtraNumberTextBoxMaskProperties : DevExpress.XtraEditors.Mask.MaskProperties
    {
        public XtraNumberTextBoxMaskProperties()
            : base()
        {
            // A regular-expression mask can express an optional sign, a digit limit and either
            // decimal separator in one pattern.
            base.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            base.UseMaskAsDisplayFormat = false;
            base.ShowPlaceHolders = false;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DevExpress.XtraEditors.Mask.MaskType MaskType
        {
            get
            {
                return base.MaskType;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new string EditMask
        {
            get
            {
                return base.EditMask;
            }
            // Internal, so only code in this assembly, such as the number text box when its format
            // changes, can replace the pattern.
            internal set
            {
                base.EditMask = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool ShowPlaceHolders
        {
            get
            {
                return base.ShowPlaceHolders;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new char PlaceHolder
        {
            get
            {
                return base.PlaceHolder;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new bool UseMaskAsDisplayFormat
        {
            get
            {
                return base.UseMaskAsDisplayFormat;
            }
        }
    }
}
