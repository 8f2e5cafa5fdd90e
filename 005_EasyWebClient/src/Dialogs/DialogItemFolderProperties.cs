/*
 * A modal dialog for choosing a section id and a language code from two lookup editors. Callers
 * set Section and Lang, call Execute, and read both back only when it returns true. The properties
 * convert between each editor's untyped EditValue and a typed value. The Delete button on either
 * editor clears that editor to null.
 */
namespace EasyWeb.Client.Dialogs
{
    using System;
    using EasyWeb.Interfaces;

    public partial class DialogItemFolderProperties : global::Tortadex.Application.PluginForm
    {
        public DialogItemFolderProperties()
        {
            InitializeComponent();
        }

        public bool Execute()
        {
            return (this.ShowDialog() == System.Windows.Forms.DialogResult.OK);
        }

        public Guid? Section
        {
            get
            {
                Guid? result = null;
                try
                {
                    // If EditValue is null or not a Guid, the cast throws and the catch leaves
                    // result null, so an empty editor reads as no section.
                    result = (Guid)this.edit_Section.EditValue;
                }
                catch
                {
                }
                return result;
            }
            set
            {
                // A null Section clears the selection so the editor shows its NullText.
                if (!value.HasValue)
                    this.edit_Section.EditValue = null;
                else
                    this.edit_Section.EditValue = value;
            }
        }

        public string Lang
        {
            get
            {
                // A null EditValue becomes an empty string before correction.
                return EwUtils.LangCorrection(Convert.ToString(this.edit_Lang.EditValue));
            }
            set
            {
                // A value that corrects to an empty string clears the editor; any other value is
                // stored as given, uncorrected.
                if (EwUtils.LangCorrection(value) != string.Empty)
                    this.edit_Lang.EditValue = value;
                else
                    this.edit_Lang.EditValue = null;
            }
        }

        #region Controls events

        private void edit_Section_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Only the Delete-kind button clears the value; other buttons keep the editor's
            // default handling.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                this.edit_Section.EditValue = null;
        }

        private void edit_Lang_Properties_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                this.edit_Lang.EditValue = null;
        }

        #endregion
    }
}
