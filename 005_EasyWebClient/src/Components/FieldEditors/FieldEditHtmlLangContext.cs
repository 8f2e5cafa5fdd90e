/*
 * Wraps a language-aware HTML text edit as a field editor. Read-only state, value, editor kind,
 * multi-language mode, the language controller and text load and save calls are all forwarded to
 * the inner edit. Data changes and content loads of the inner edit are re-raised as the base
 * value-changed notification and as this control's own ContentLoaded event. The value is never
 * reported as null: a null inner value reads as an empty string, and Nullable is fixed to false.
 */
using System;
using System.ComponentModel;
using Tortadex.Application;
using System.Linq;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.Utils;
using EasyWeb.Client.Components.Edits;
using Zenrilin.Data;
using System.Windows.Forms;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditHtmlLangContext : FieldEditBaseStringBindableValue, ILangContextControl
    {
        #region Fields

        /// <summary>
        /// Mirrors the inner edit's MultiLanguage; it starts as true to match the property's
        /// DefaultValue attribute.
        /// </summary>
        private bool _MultiLanguage = true;

        #endregion
        #region Properties
        public override Boolean ReadOnly
        {
            get
            {
                return edit_LangContextHtmlText.ReadOnly;
            }
            set
            {
                edit_LangContextHtmlText.ReadOnly = value;
            }
        }
        public FieldEditHtmlLangContext()
        {
            InitializeComponent();
            edit_LangContextHtmlText.MemberDataChanged += EditLangContextHtmlTextOnMemberDataChanged;

            CaptionControlAutoCreate = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Nullable
        {
            get
            {
                return false;
            }
            // Any assignment throws, even false, with the localized message; the property is
            // hidden from the designer and not serialized, so designer code does not set it.
            set
            {
                throw new TortadexException(Lang_Exception_NullValue);
            }
        }

        [Bindable(true)]
        public override object EditValue
        {
            get
            {
                object editValue = edit_LangContextHtmlText.EditValue;

                // Whatever DataUtils.IsNull treats as null becomes string.Empty, so a bound field
                // receives an empty string instead.
                if (DataUtils.IsNull(editValue))
                {
                    return string.Empty;
                }

                return editValue;
            }

            set
            {
                edit_LangContextHtmlText.EditValue = value;
            }
        }

        public override int BottomMargin
        {
            get
            {
                return Padding.Bottom;
            }
            set
            {
                // Padding is a struct, so a new value is built that keeps the other three sides
                // unchanged.
                Padding = new System.Windows.Forms.Padding(
                    Padding.Left,
                    Padding.Top,
                    Padding.Right,
                    value);
            }
        }

        

        #region IEasyWebHtmlEdit Members

        [Category("Icarus Edit"), DefaultValue(HtmlEditorKind.Complex)]
        public HtmlEditorKind EditorKind
        {
            get
            {
                return edit_LangContextHtmlText.EditorKind;
            }
            set
            {
                edit_LangContextHtmlText.EditorKind = value;
            }
        }

        [Category("Icarus Edit")]
        [FieldEditConfigParam]
        public Int32 EditHeight
        {
            get
            {
                return edit_LangContextHtmlText.Height;
            }
            // The value is the height wanted for the edit area, and the caption's height is added
            // when the caption shows. Example: setting 200 with a 20-pixel caption makes Height
            // 220; the getter then reports the inner edit's height after layout.
            set
            {
                if (CheckCaptionVisible())
                {
                    Height = value + CaptionControl.Height;
                }
                else
                {
                    Height = value;
                }
            }
        }

        #endregion
        #endregion
        #region Control Events

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditCaptionOnTop(this, edit_LangContextHtmlText, true);
        }

        private void EditLangContextHtmlTextOnMemberDataChanged(Control sender)
        {
            DoEditValueChanged();
        }

        #endregion
        #region ILangContextControl Implementation

        [Category("Icarus Edit")]
        [DefaultValue(typeof(System.Boolean), "true")]
        [Browsable(true)]
        public bool MultiLanguage
        {
            get { return _MultiLanguage; }
            set
            {
                _MultiLanguage = value;
                this.edit_LangContextHtmlText.MultiLanguage = value;
            }
        }

        [Category("EasyWeb")]
        [DefaultValue(null)]
        [Browsable(true)]
        public EasyWeb.Client.Components.Edits.ILangContextController LangController { get; set; }

        /// <summary>
        /// LangController must be assigned before this runs; if it is null, the inner edit keeps
        /// its own controller. EndInit is called on the inner edit either way.
        /// </summary>
        protected override void EditInit()
        {
            if (LangController != null)
            {
                this.edit_LangContextHtmlText.LangController = LangController;
            }
            this.edit_LangContextHtmlText.EndInit();
        }

        /// <summary>
        /// Saves the texts to the mid object
        /// </summary>
        public void SaveTexts(EasyWeb.Interfaces.LangTextDataItem langTextDataItem)
        {
            edit_LangContextHtmlText.SaveTexts(langTextDataItem);
        }

        /// <summary>
        /// Loads the texts from the mid object
        /// </summary>
        public void LoadTexts(EasyWeb.Interfaces.LangTextDataItem langTextDataItem)
        {
            edit_LangContextHtmlText.LoadTexts(langTextDataItem);
        }

        /// <summary>
        /// Same forwarding as above, for one named item of a LangTextData set.
        /// </summary>
        public void SaveTexts(LangTextData langTextData, string itemName)
        {
            edit_LangContextHtmlText.SaveTexts(langTextData, itemName);
        }

        public void LoadTexts(LangTextData langTextData, string itemName)
        {
            edit_LangContextHtmlText.LoadTexts(langTextData, itemName);
        }

        #endregion

        private void edit_LangContextHtmlText_ContentLoaded(object aSender)
        {
            DoContentLoaded();
        }


        [Category("EasyWeb")]
        public event ContentLoadedHandler ContentLoaded;

        private void DoContentLoaded()
        {
            // Re-raised with this control as the sender rather than the inner edit, and only when
            // a handler is attached.
            if (ContentLoaded != null)
                ContentLoaded(this);
        }

    }
}
