/*
 * Lets the user pick an ASPX template item from a tree editor and exposes the choice as a string
 * of "ewi:" followed by the item's GUID. The setter accepts the GUID with or without that prefix,
 * and empty or unparsable input clears the selection. Selection changes are forwarded to the base
 * change notification.
 */
using System;
using Tortadex.SharedItems.FieldEditors;
using Zenrilin.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Zenrilin.Data;

namespace EasyWeb.Client.Components.FieldEditors
{
    public sealed partial class FieldEditEwTemplate : FieldEditBaseStringBindableValue
    {
        public FieldEditEwTemplate()
        {
            InitializeComponent();
            CaptionControlAutoCreate = true;
            CaptionDefault = Lang_CaptionDefault;
            edit_AspxTemplate.SelectedValueChanged += (a, b) => DoEditValueChanged();
        }

        public override Object EditValue
        {
            get
            {
                // An empty selection returns null rather than a bare "ewi:".
                String result = Convert.ToString(edit_AspxTemplate.SelectedValue);
                if (String.IsNullOrEmpty(result))
                {
                    return null;
                }
                return $"ewi:{result}";
            }

            set
            {
                // Convert.ToString turns null into an empty string. Empty input clears the
                // selection, then falls into the try, where new Guid("") throws and the catch
                // clears it again.
                string saveValue = Convert.ToString(value);

                if (String.IsNullOrEmpty(saveValue))
                {
                    edit_AspxTemplate.SelectedValue = null;
                }

                try
                {
                    // Example: "ewi:" followed by a GUID drops its first four characters before
                    // parsing; a bare GUID is parsed as is; any text that is not a GUID ends in
                    // the catch with no selection.
                    if (saveValue.StartsWith("ewi:"))
                        edit_AspxTemplate.SelectedValue = new Guid(saveValue.Substring(4));
                    else
                        edit_AspxTemplate.SelectedValue = new Guid(saveValue);
                }
                catch
                {
                    edit_AspxTemplate.SelectedValue = null;
                }
            }
        }

        public override Boolean Nullable
        {
            get
            {
                return edit_AspxTemplate.Nullable;
            }
            set
            {
                edit_AspxTemplate.Nullable = value;
            }
        }

        public override String FieldNameDefault
        {
            get
            {
                return @"EwTemplate";
            }
        }

        public static String ConvertValueToString(String aValue)
        {
            return aValue;
        }

        #region Overrides

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, edit_AspxTemplate);
        }

        #endregion
    }
}
