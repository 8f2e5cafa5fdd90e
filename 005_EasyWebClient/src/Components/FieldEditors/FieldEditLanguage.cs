/*
 * Provides a language picker: a DevExpress lookup bound to the table of a SharedDataSelectLanguage
 * that shows and stores the Lang column. Values go through EwUtils.LangCorrection in both
 * directions. The "any" language, an empty value or the substitute character are all treated as no
 * value. No value then maps to null, the substitute or the project's default language, depending
 * on Nullable and UseNullValueSubst. The Delete key and the lookup's delete button clear the value
 * only when Nullable is on.
 */
using System;
using EasyWeb.Interfaces;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Tortadex.SharedItems.Resources;
using System.ComponentModel;
using System.Globalization;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.Components.FieldEditors
{
    // --------------------------------------------------------------------------
    // FieldEditLanguage - Select language

    public sealed partial class FieldEditLanguage : FieldEditBaseStringBindableValue
    {
        public FieldEditLanguage()
        {
            InitializeComponent();
            edit_Lang.StyleController = SharedResources.Instance.StyleControllerEdits;
            CaptionControlAutoCreate = true;
            CaptionDefault = Lang_Caption;

            // The designer bound the lookup to the component itself; here it is rebound to the
            // component's Table.
            edit_Lang.Properties.DataSource = sd_SelectLanguage.Table;

            edit_Lang.EditValueChanged += (a, b) => DoEditValueChanged();

            // This is set after InitializeComponent because the Nullable setter touches
            // Buttons[1], which only exists once the designer has added both buttons.
            Nullable = true;
        }


        #region Base

        public override bool ReadOnly
        {
            get { return edit_Lang.Properties.ReadOnly; }
            set { edit_Lang.Properties.ReadOnly = value; }
        }


        public override object EditValue
        {
            get
            {
                var lang = EwUtils.LangCorrection(Convert.ToString(edit_Lang.EditValue));
                // No value returns null, or the substitute character when UseNullValueSubst is on.
                // That substitute is a boxed char, '*' by default, not a string. When Nullable is
                // off, the project default language is returned instead.
                if (EwUtils.IsLangAny(lang) || string.IsNullOrEmpty(lang))
                    if (Nullable)
                        return UseNullValueSubst ? (object)NullValueSubst : null;
                    else
                        return Project.Instance.LangDefault;
                return lang;
            }
            set
            {
                var lang = EwUtils.LangCorrection(Convert.ToString(value));

                // With UseNullValueSubst on and the default substitute, an incoming "*" counts as
                // no value. It clears the lookup when Nullable is on, or selects
                // Project.Instance.LangDefault otherwise.
                if (EwUtils.IsLangAny(lang) || string.IsNullOrEmpty(lang) || (UseNullValueSubst && lang == NullValueSubst.ToString(CultureInfo.InvariantCulture)))
                {
                    if (Nullable)
                        edit_Lang.EditValue = null;
                    else
                        edit_Lang.EditValue = Project.Instance.LangDefault;
                }
                else
                    edit_Lang.EditValue = lang;
            }
        }

        public override string FieldNameDefault
        {
            get { return "Lang"; }
        }

        #endregion

        #region Config parameters

        [FieldEditConfigParam]
        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                // Null input and the second lookup button both follow Nullable, so turning it off
                // hides that button.
                edit_Lang.Properties.AllowNullInput = Nullable ? DefaultBoolean.True : DefaultBoolean.False;
                edit_Lang.Properties.Buttons[1].Visible = Nullable;
            }
        }
        private bool _Nullable;

        #region UseNullValueSubst
        [Category("Icarus Edit")]
        [DefaultValue(false)]
        public bool UseNullValueSubst { get; set; }
        #endregion

        #region NullValueSubst

        private char _NullValueSubst = '*';
        [Category("Icarus Edit")]
        [DefaultValue(null)]
        public char NullValueSubst
        {
            get { return _NullValueSubst; }
            set
            {
                _NullValueSubst = value;
            }
        }

        #endregion



        #endregion

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditMaxEditSize(this, edit_Lang, 70);
        }

        private void edit_Lang_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Only the predefined Delete button clears the value, and only while Nullable is on;
            // other buttons are ignored here.
            if (Nullable && e.Button.Kind == ButtonPredefines.Delete)
                SetEditValueToNull();
        }

        private void edit_Lang_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key clears the value on the same Nullable condition as the delete button.
            if (Nullable && e.KeyCode == Keys.Delete)
                SetEditValueToNull();
        }

        private void SetEditValueToNull()
        {
            // Если не обнулять перед сбросом Value, то происходит какое-то безумие со слетом значения из датасорса
            // во внутренний dataView, и, зачастую, связанному другому edit-элементу.
            if (edit_Lang.IsPopupOpen)
                edit_Lang.ClosePopup();
            edit_Lang.EditValue = null;
        }
    }
}
