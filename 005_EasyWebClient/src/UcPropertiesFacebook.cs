/*
 * Edits three values kept in an item's complex data under XPath-like keys: a check box that turns
 * the pixel on for all pages, the pixel id, and a domain verification code. LoadFromComplexData
 * fills the editors and SaveToComplexData writes them back. Every editor change goes through
 * edit_EditValueChanged, which enables the id box only while the check box is ticked, marks the id
 * label when a required id is blank, and raises MemberDataChanged. ValidationMessage repeats the
 * blank-id check for the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EasyWeb.Client.Components;
using EasyWeb.Interfaces;

namespace EasyWeb.Client {
	public partial class UcPropertiesFacebook : Zenrilin.Windows.Forms.RefsUserControl, IProjectPropertiesPage, IItemComplexDataMember {
	
		/// <summary>
		/// XPath for WebSite virtual datafile.
		/// </summary>
		public const string cUseFacebookPixelonAllPages = "facebook/@pixel_use_on_all_pages";

		public const string cFacebookPixelIdentifier = "facebook/@pixel_id";

		public const string cFacebookDomainVerificationCode = "facebook/@domain_verification_code";

		private readonly Color _originalLabelColour;

		public UcPropertiesFacebook() : base() {
			InitializeComponent();
			// Read after InitializeComponent so the designer colour is in place; SetLabelStatus
			// restores this value when the error clears.
			this._originalLabelColour = this.editLabelFacebookPixelId.StatusBackColor;

		}

		private void edit_EditValueChanged(object sender, EventArgs e)
		{

			// When set is true, paints the label light coral and shows txt as its tooltip;
			// otherwise it restores the saved colour and removes the tooltip.
			Action<Zenrilin.Windows.Forms.EditLabel, string, bool> SetLabelStatus = (lab, txt, set) => {
				if (set) {
					lab.StatusBackColor = Color.LightCoral;
					toolTipController.SetToolTip(lab, txt);
				}
				else {
					lab.StatusBackColor = _originalLabelColour;
					toolTipController.SetToolTip(lab, null);
				}
			};

			// Runs before the status check, so the Enabled test there always matches Checked.
			this.edit_FacebookPixelId.Enabled = this.edit_UseFacebookPixel.Checked;

			// Example: box ticked and id DBNull or "" marks the label; unticking clears the mark
			// even if the id stays blank.
			SetLabelStatus(this.editLabelFacebookPixelId, this.Lang_FacebookPixelIdCannotBeUndefined.Text, 
				(this.edit_UseFacebookPixel.Checked && this.edit_FacebookPixelId.Enabled && (this.edit_FacebookPixelId.EditValue == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(this.edit_FacebookPixelId.EditValue)))));

			this.DoMemberDataChanged();

		}

		public string PageTreePath {
			get {
				return (string)this.Lang_PageTreePath;
			}
		}

		public string PageName {
			get {
				return (string)this.Lang_PageName;
			}
		}

		public int PosIndex {
			get {
				return 0;
			}
		}
		public string[] DataFileNames {
			get {
				return null;
			}
		}

		public string ValidationMessage {
			get {
				return GetValidationMessage();
			}
		}

		private string GetValidationMessage() {

			var messages = new List<string>();

			// A valid page adds "", which the filter below drops.
			messages.Add((this.edit_UseFacebookPixel.Checked && (this.edit_FacebookPixelId.EditValue == DBNull.Value || string.IsNullOrEmpty(Convert.ToString(this.edit_FacebookPixelId.EditValue))) ? "  - " + Lang_FacebookPixelIdCannotBeUndefined.Text : ""));

			// NewLine is whitespace, so this passes only when a non-blank message remains; the
			// result then starts with a line break.
			if (!string.IsNullOrWhiteSpace(Environment.NewLine + string.Join(Environment.NewLine, messages.Where(it=>!string.IsNullOrWhiteSpace(it))))) {
				return Environment.NewLine + string.Join(Environment.NewLine, messages.Where(it => !string.IsNullOrWhiteSpace(it)));	
			}
			else {
				return "";
			}
		}

		#region IItemComplexDataMember Members

		/// <summary>
		/// The id and the code are stored as raw editor text, so an empty value is saved as-is.
		/// </summary>
		public void SaveToComplexData(ItemComplexData complexData) {
			complexData.Properties[cFacebookPixelIdentifier] = this.edit_FacebookPixelId.Text;
			complexData.Properties.WriteBoolean(cUseFacebookPixelonAllPages, this.edit_UseFacebookPixel.Checked);
			complexData.Properties[cFacebookDomainVerificationCode] = this.edit_FacebookDomainVerificationCode.Text;
		}

		/// <summary>
		/// Each value is read in its own try, so a failure resets only that field to empty text or
		/// unticked.
		/// </summary>
		public void LoadFromComplexData(EasyWeb.Interfaces.ItemComplexData complexData) {

			//Pixel id
			try {
				this.edit_FacebookPixelId.Text = complexData.Properties[cFacebookPixelIdentifier];
			} catch {
				this.edit_FacebookPixelId.Text = "";
			}

			//Use on all pages
			try {
				this.edit_UseFacebookPixel.Checked = complexData.Properties.ReadBoolean(cUseFacebookPixelonAllPages, false);
			} catch {
				this.edit_UseFacebookPixel.Checked = false;
			}

			// Domain verification code
			try
			{
				this.edit_FacebookDomainVerificationCode.Text = complexData.Properties[cFacebookDomainVerificationCode];
			}
			catch
			{
				this.edit_FacebookDomainVerificationCode.Text = "";
			}

		}

		public event MemberDataChangedHandler MemberDataChanged;

		protected void DoMemberDataChanged() {
			if (this.MemberDataChanged != null) {
				this.MemberDataChanged(this);
			}
		}

		public void SetLangContext( string aLangContext ) {
			//no language switching
		}

		public bool ComplexDataRecurseControls { get { return true; } }
		#endregion
	}
}
