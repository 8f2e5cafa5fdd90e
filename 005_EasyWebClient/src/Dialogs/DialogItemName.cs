/*
 * A modal prompt for one text value, whose title, label, input mask, length limit and width are
 * set by NameType. NameType must be set before DialogCaption or EntryCaption, because setting it
 * overwrites the title and label. Each NameType case only sets what it changes, so a later
 * assignment does not undo an earlier mask or length. Execute shows the dialog and returns true
 * only on OK; NameValue then holds the typed text.
 */
namespace EasyWeb.Client.Dialogs
{
    using System;
    using EasyWeb.Interfaces;

    public partial class DialogItemName : global::Tortadex.Application.PluginForm
    {
        #region Constants

        /// <summary>
        /// One or more ASCII letters, digits or underscores: "role_1" matches, "role-1" does not.
        /// </summary>
        const string cRoleIdentifierRegexMask = @"[A-Za-z0-9_]+";
        /// <summary>
        /// Hex groups of 8, 4, 4, 4 and 12 characters joined by four hyphens, 32 + 4 = 36
        /// characters, which matches the 36-character limit set in the Guid case.
        /// </summary>
        const string cGuidRegexMask = @"([0-9A-Fa-f]{8}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{4}[-][0-9A-Fa-f]{12})";

        #endregion

        DialogItemNameType _NameType;

        public DialogItemName()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the setter reads the localized strings and
            // the label, which exist only after it runs.
            this.NameType = DialogItemNameType.Object;
        }

        public bool Execute()
        {
            return (this.ShowDialog() == System.Windows.Forms.DialogResult.OK);
        }

        public string NameValue
        {
            get
            {
                // Returns the raw text without trimming; an empty box yields an empty string.
                return Convert.ToString(this.edit_Name.Text);
            }
            set
            {
                this.edit_Name.Text = value;
            }
        }

        public DialogItemNameType NameType
        {
            get
            {
                return _NameType;
            }
            set
            {
                this._NameType = value;
                // Object and Record keep the designer's 30-character limit and have no mask.
                switch (this._NameType)
                {
                    default: break;
                    case DialogItemNameType.Object:
                        this.Text = (string)Lang_QueryObjectName;
                        label.Text = (string)Lang_ObjectName;
                        break;
                    case DialogItemNameType.Record:
                        this.Text = (string)Lang_QueryEntryName;
                        label.Text = (string)Lang_EntryName;
                        break;
                    case DialogItemNameType.Role:
                        this.Text = (string)Lang_QueryIdentifier;
                        label.Text = (string)Lang_Identifier;
                        edit_Name.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                        edit_Name.Properties.Mask.EditMask = cRoleIdentifierRegexMask;
                        // Placeholders are hidden, so the field looks like plain text while the
                        // regex still rejects other characters.
                        edit_Name.Properties.Mask.ShowPlaceHolders = false;
                        break;
                    case DialogItemNameType.Guid:
                        this.Text = (string)Lang_EnterItemGuid;
                        label.Text = (string)Lang_EntryGuid;
                        // The lookup types Guid and Common relabel OK with the find string and
                        // widen the form to 365.
                        btnOk.Text = (string)Lang_FindOut;
                        edit_Name.Properties.MaxLength = 36;
                        edit_Name.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                        edit_Name.Properties.Mask.EditMask = cGuidRegexMask;
                        edit_Name.Properties.Mask.ShowPlaceHolders = true;
                        this.Width = 365;
                        break;
                    case DialogItemNameType.Common:
                        this.Text = (string)Lang_QueryCommon;
                        label.Text = (string)Lang_Common;
                        btnOk.Text = (string)Lang_FindOut;
                        // Common has no mask but allows up to 200 characters.
                        edit_Name.Properties.MaxLength = 200;
                        this.Width = 365;
                        break;
                    case DialogItemNameType.Number:
                        this.Text = (string)Lang_QueryNumber;
                        label.Text = (string)Lang_Number;
                        // Only the mask changes here; the 30-character limit from the designer
                        // still applies.
                        edit_Name.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        this.Width = 365;
                        break;
                }
            }
        }

        /// <summary>
        /// Overrides the title set by NameType; assigning NameType afterwards replaces it again.
        /// </summary>
        public string DialogCaption
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        public string EntryCaption
        {
            get
            {
                return this.label.Text;
            }
            set
            {
                this.label.Text = value;
            }
        }
    }
}
