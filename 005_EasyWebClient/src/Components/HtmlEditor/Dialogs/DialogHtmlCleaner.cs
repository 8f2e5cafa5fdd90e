/*
 * Lets the user pick an HTML cleaning profile and turns that choice into an HtmlCleanerFormat and
 * an HtmlCleanerOptions flag set, plus a result telling the caller whether to paste cleaned HTML,
 * paste the original or cancel. Execute sets up the buttons, fills the profile combo according to
 * the user's level, and shows the form modally. Picking a profile resets both flag fields to that
 * profile's preset and shows or hides the checkbox groups. The Format and Options getters then add
 * the flags stored in the Tag of each checked box for the html and custom profiles. Handlers for
 * the state events store the profile index and every checkbox, but only after the dialog closes
 * with OK, and restore them later.
 */
#region using...

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EasyWeb.Interfaces.HtmlFormatting;
using Tortadex.Application;
using Zenrilin.Windows.Forms;

#endregion

namespace EasyWeb.Client.Components.HtmlEditor.Dialogs
{
	public class DialogHtmlCleaner : PluginForm
	{
		/// <summary>
		/// Preset format flags written by comboProfileChanged; the Format getter ORs checked boxes
		/// into it.
		/// </summary>
		private HtmlCleanerFormat _Format;
		/// <summary>
		/// Preset cleaning options written by comboProfileChanged; the Options getter ORs checked
		/// boxes into it.
		/// </summary>
		private HtmlCleanerOptions _Options;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Supplies the shared image list and style controllers that InitializeComponent assigns to
		/// the buttons and the combo.
		/// </summary>
		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnCancel;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
		private Zenrilin.Windows.Forms.EditLabel labelEmailAddressFrom;
		private DevExpress.XtraEditors.ComboBoxEdit comboProfile;
		private System.Windows.Forms.GroupBox groupProfilDescription;
		private System.Windows.Forms.TextBox edit_profilDescription;
		private System.Windows.Forms.GroupBox groupParams;
		private DevExpress.XtraEditors.CheckEdit check_keepHtmlComment;
		private DevExpress.XtraEditors.CheckEdit check_keepAttrId;
		private DevExpress.XtraEditors.CheckEdit check_keepAttrClass;
		private System.Windows.Forms.GroupBox groupFormat;
		private DevExpress.XtraEditors.CheckEdit check_Bold;
		private DevExpress.XtraEditors.CheckEdit check_underline;
		private DevExpress.XtraEditors.CheckEdit check_textAlign;
		private DevExpress.XtraEditors.CheckEdit check_italic;
		private DevExpress.XtraEditors.CheckEdit check_fontSize;
		private DevExpress.XtraEditors.CheckEdit check_color;
		private DevExpress.XtraEditors.CheckEdit check_fontFamily;
		private DevExpress.XtraEditors.CheckEdit check_makeParagraphFromDivs;
		private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnLeaveUnchanged;
        private DevExpress.XtraEditors.CheckEdit check_lineThrough;
        private DevExpress.XtraEditors.CheckEdit check_subScript;
        private DevExpress.XtraEditors.CheckEdit check_superScript;
        /// <summary>
        /// Holds the eight localizable strings: the Text ones become combo items and the Desc ones
        /// fill the description box.
        /// </summary>
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Clean_Text;
        private LocalizableString Lang_Basic_Text;
        private LocalizableString Lang_Html_Text;
        private LocalizableString Lang_User_Text;
        private LocalizableString Lang_Clean_Desc;
        private LocalizableString Lang_Basic_Desc;
        private LocalizableString Lang_Html_Desc;
        private LocalizableString Lang_User_Desc;

        public DialogHtmlCleaner()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Profiles 0 and 1 return the preset unchanged. For 2 (html) or 3 (custom), each checked
		/// box adds its Tag, so Bold and Italic checked give None | Bold | Italic.
		/// </summary>
		public HtmlCleanerFormat Format
		{
			get
			{
				if ((comboProfile.SelectedIndex == 2) || (comboProfile.SelectedIndex == 3))
				{
					foreach (Control formatcheck in groupFormat.Controls)
				    {
				        // The type test skips other children; the Tag of each CheckEdit must hold
				        // an HtmlCleanerFormat, or the unboxing cast throws.
				        if ((formatcheck is DevExpress.XtraEditors.CheckEdit) && ((DevExpress.XtraEditors.CheckEdit)formatcheck).Checked)
				        {
				            _Format |= (HtmlCleanerFormat)formatcheck.Tag;
				        }
				    }
				}
				return _Format;
			}
		}

		/// <summary>
		/// Only the custom profile (index 3) reads groupParams; profiles 0 to 2 return their
		/// preset.
		/// </summary>
		public HtmlCleanerOptions Options
		{
			get
			{
				if (comboProfile.SelectedIndex == 3)
				{
					foreach (Control opscheck in groupParams.Controls)
				    {
				        if ((opscheck is DevExpress.XtraEditors.CheckEdit) && ((DevExpress.XtraEditors.CheckEdit)opscheck).Checked)
				        {
				            _Options |= (HtmlCleanerOptions)opscheck.Tag;
				            // This check runs only inside the loop for a checked params box. With
				            // no params box checked, RemoveFormatTags is not added, even when
				            // format boxes are checked.
				            if (Format != HtmlCleanerFormat.None)
				                _Options |= HtmlCleanerOptions.RemoveFormatTags;
				        }
				    }
				}
				return _Options;
			}
		}

		private bool IsUserAdmin()
		{
			if ((PermsHelper.UserLevelCheck(EasyWeb.Interfaces.EasyWebUserLevel.User_Level_Admin)) || (PermsHelper.UserLevelCheck(EasyWeb.Interfaces.EasyWebUserLevel.User_Level_SuperAdmin)))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Replaces the four items the designer loaded. The custom entry is added only for admins,
		/// so other users see indices 0 to 2. The item order must match the cases in
		/// comboProfileChanged.
		/// </summary>
		private void InitializeFormByPermissions()
		{
			comboProfile.Properties.Items.Clear();
			comboProfile.Properties.Items.Add(Lang_Clean_Text);
			comboProfile.Properties.Items.Add(Lang_Basic_Text);
			comboProfile.Properties.Items.Add(Lang_Html_Text);
			if (IsUserAdmin())
				comboProfile.Properties.Items.Add(Lang_User_Text);
		}

		/// <summary>
		/// Passing true hides the leave-unchanged button, so the user can only clean or cancel.
		/// </summary>
		public DialogHtmlCleanerResult Execute(bool aDisableInsertWithNoCleaningButton = false)
		{
			//示能插入按钮状态
			if (aDisableInsertWithNoCleaningButton == true)
			{
				//强制清除
				btnLeaveUnchanged.Enabled = false;
				btnLeaveUnchanged.Visible = false;
				// The cancel button is moved into the space left by the hidden leave-unchanged
				// button. Only this branch hides that button.
				btnCancel.Location = new System.Drawing.Point(304, 264);
			}
			else
			{
				//选择性清除
				btnLeaveUnchanged.Enabled = true;
				btnLeaveUnchanged.Visible = true;
				btnCancel.Location = new System.Drawing.Point(164, 264);
			}

			// The item list is rebuilt on every call, just before the form is shown.
			InitializeFormByPermissions();

			// OK comes from btnOk, Yes from btnLeaveUnchanged, and any other close, including the
			// cancel button, maps to Cancel.
			DialogResult answer = this.ShowDialog();
			if (answer == DialogResult.OK) // clean
				return DialogHtmlCleanerResult.PasteCleaned;
			else if (answer == DialogResult.Yes) // unchanged
				return DialogHtmlCleanerResult.PasteOriginal;
			else
				return DialogHtmlCleanerResult.Cancel;
		}

		private void comboProfile_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			comboProfileChanged();
		}

		/// <summary>
		/// Sets the form height (202 keeps only the description, 318 adds the groups), shows the
		/// groups the profile needs, sets the description text, and resets both flag fields to the
		/// preset. The description box narrows to 264 only for custom, where groupParams is also
		/// shown.
		/// </summary>
		private void comboProfileChanged()
		{
			switch (comboProfile.SelectedIndex)
			{
				case 0:
					// clean
					this.Height = 202;
					groupParams.Hide();
					groupFormat.Hide();
					groupProfilDescription.Width = 456;
					edit_profilDescription.Text = Lang_Clean_Desc; 
					_Format = HtmlCleanerFormat.None;
					// The clean profile is the widest preset, and it needs no checkboxes.
					_Options = (HtmlCleanerOptions.AttributeStyle	|
					            HtmlCleanerOptions.RemoveEmptyTags	|
					            HtmlCleanerOptions.MakeParagraphFromDivs	|
					            HtmlCleanerOptions.RemoveLang		|
					            HtmlCleanerOptions.RemoveWord		|
					            HtmlCleanerOptions.RemoveXmlns		|
					            HtmlCleanerOptions.UseTextTags);
					break;

				case 1:
					// basic
					this.Height = 202;
					groupParams.Hide();
					groupFormat.Hide();
					groupProfilDescription.Width = 456;
					edit_profilDescription.Text = Lang_Basic_Desc;
					_Format = HtmlCleanerFormat.None;
					_Options = (HtmlCleanerOptions.RemoveEmptyTags	|
					            HtmlCleanerOptions.RemoveWord		|
					            HtmlCleanerOptions.RemoveXmlns);
					break;

				case 2:
					// html
					this.Height = 318;
					groupParams.Hide();
					groupFormat.Show();
					groupProfilDescription.Width = 456;
					edit_profilDescription.Text = Lang_Html_Desc;
					// The html profile already includes RemoveFormatTags. The Format getter
					// supplies which formats it acts on.
					_Format = HtmlCleanerFormat.None;
					_Options = (HtmlCleanerOptions.RemoveEmptyTags	|
					            HtmlCleanerOptions.RemoveWord		|
					            HtmlCleanerOptions.RemoveXmlns		|
					            HtmlCleanerOptions.RemoveFormatTags);
					break;

				case 3:
					// custom
					this.Height = 318;
					groupParams.Show();
					groupFormat.Show();
					groupProfilDescription.Width = 264;
					edit_profilDescription.Text = Lang_User_Desc;
					_Format = HtmlCleanerFormat.None;
					// Custom starts from None, so every flag comes from the checked boxes.
					_Options = HtmlCleanerOptions.None;
					break;
			}
		}

		/// <summary>
		/// Returns early unless the dialog closed with OK, so cancelling or pasting unchanged keeps
		/// the stored choices. Keys are control names, so renaming a checkbox loses its saved
		/// value.
		/// </summary>
		private void DialogHtmlCleaner_OnStateWrite(StateReadWriteEventArgs e)
		{
			if (DialogResult != System.Windows.Forms.DialogResult.OK)
                return;

            e.StateReadWrite.Write("DialogHtmlCleaner", "comboProfile.SelectedIndex", comboProfile.SelectedIndex);

			foreach (Control ctrl in groupFormat.Controls)
			{
				if (ctrl is DevExpress.XtraEditors.CheckEdit)
				{
					e.StateReadWrite.Write("DialogHtmlCleaner-Format", ctrl.Name, ((DevExpress.XtraEditors.CheckEdit)ctrl).Checked);
				}
			}

			foreach (Control ctrl in groupParams.Controls)
			{
				if (ctrl is DevExpress.XtraEditors.CheckEdit)
				{
					e.StateReadWrite.Write("DialogHtmlCleaner-Params", ctrl.Name, ((DevExpress.XtraEditors.CheckEdit)ctrl).Checked);
				}
			}
		}

		private void DialogHtmlCleaner_OnStateRead(StateReadWriteEventArgs e)
		{
			// Defaults to profile 0 when nothing is stored.
			comboProfile.SelectedIndex = e.StateReadWrite.ReadInt("DialogHtmlCleaner", "comboProfile.SelectedIndex", 0);
			// Format boxes default to checked and params boxes to unchecked when no value is
			// stored.
			foreach (Control ctrl in groupFormat.Controls)
			{
				if (ctrl is DevExpress.XtraEditors.CheckEdit)
				{
					((DevExpress.XtraEditors.CheckEdit)ctrl).Checked = e.StateReadWrite.ReadBool("DialogHtmlCleaner-Format", ctrl.Name, true);
				}
			}

			foreach (Control ctrl in groupParams.Controls)
			{
				if (ctrl is DevExpress.XtraEditors.CheckEdit)
				{
					((DevExpress.XtraEditors.CheckEdit)ctrl).Checked = e.StateReadWrite.ReadBool("DialogHtmlCleaner-Params", ctrl.Name, false);
				}
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only an explicit dispose releases the designer's component container; the base form
			// is disposed in both cases.
			if( disposing )
			{
				if (components != null) 
	    				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogHtmlCleaner));
            this.btnCancel = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.labelEmailAddressFrom = new Zenrilin.Windows.Forms.EditLabel();
            this.comboProfile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupProfilDescription = new System.Windows.Forms.GroupBox();
            this.edit_profilDescription = new System.Windows.Forms.TextBox();
            this.groupParams = new System.Windows.Forms.GroupBox();
            this.check_makeParagraphFromDivs = new DevExpress.XtraEditors.CheckEdit();
            this.check_keepHtmlComment = new DevExpress.XtraEditors.CheckEdit();
            this.check_keepAttrId = new DevExpress.XtraEditors.CheckEdit();
            this.check_keepAttrClass = new DevExpress.XtraEditors.CheckEdit();
            this.groupFormat = new System.Windows.Forms.GroupBox();
            this.check_superScript = new DevExpress.XtraEditors.CheckEdit();
            this.check_subScript = new DevExpress.XtraEditors.CheckEdit();
            this.check_lineThrough = new DevExpress.XtraEditors.CheckEdit();
            this.check_underline = new DevExpress.XtraEditors.CheckEdit();
            this.check_textAlign = new DevExpress.XtraEditors.CheckEdit();
            this.check_italic = new DevExpress.XtraEditors.CheckEdit();
            this.check_fontSize = new DevExpress.XtraEditors.CheckEdit();
            this.check_color = new DevExpress.XtraEditors.CheckEdit();
            this.check_fontFamily = new DevExpress.XtraEditors.CheckEdit();
            this.check_Bold = new DevExpress.XtraEditors.CheckEdit();
            this.btnLeaveUnchanged = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Clean_Text = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Basic_Text = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Html_Text = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_User_Text = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Clean_Desc = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Basic_Desc = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Html_Desc = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_User_Desc = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.comboProfile.Properties)).BeginInit();
            this.groupProfilDescription.SuspendLayout();
            this.groupParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.check_makeParagraphFromDivs.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_keepHtmlComment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_keepAttrId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_keepAttrClass.Properties)).BeginInit();
            this.groupFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.check_superScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_subScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_lineThrough.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_underline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_textAlign.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_italic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_fontSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_color.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_fontFamily.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Bold.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageIndex = 4;
            this.btnCancel.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Tag = "cancel";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImageIndex = 18;
            this.btnOk.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnOk.Name = "btnOk";
            this.btnOk.Tag = "clean";
            // 
            // labelEmailAddressFrom
            // 
            this.labelEmailAddressFrom.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.labelEmailAddressFrom, "labelEmailAddressFrom");
            this.labelEmailAddressFrom.ForeColor = System.Drawing.Color.Black;
            this.labelEmailAddressFrom.IsMandatory = true;
            this.labelEmailAddressFrom.Name = "labelEmailAddressFrom";
            // 
            // comboProfile
            // 
            resources.ApplyResources(this.comboProfile, "comboProfile");
            this.comboProfile.Name = "comboProfile";
            this.comboProfile.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboProfile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboProfile.Properties.Buttons"))))});
            this.comboProfile.Properties.Items.AddRange(new object[] {
            resources.GetString("comboProfile.Properties.Items"),
            resources.GetString("comboProfile.Properties.Items1"),
            resources.GetString("comboProfile.Properties.Items2"),
            resources.GetString("comboProfile.Properties.Items3")});
            this.comboProfile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboProfile.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.comboProfile.SelectedIndexChanged += new System.EventHandler(this.comboProfile_SelectedIndexChanged);
            // 
            // groupProfilDescription
            // 
            this.groupProfilDescription.Controls.Add(this.edit_profilDescription);
            resources.ApplyResources(this.groupProfilDescription, "groupProfilDescription");
            this.groupProfilDescription.Name = "groupProfilDescription";
            this.groupProfilDescription.TabStop = false;
            // 
            // edit_profilDescription
            // 
            this.edit_profilDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.edit_profilDescription, "edit_profilDescription");
            this.edit_profilDescription.Name = "edit_profilDescription";
            this.edit_profilDescription.ReadOnly = true;
            // 
            // groupParams
            // 
            this.groupParams.Controls.Add(this.check_makeParagraphFromDivs);
            this.groupParams.Controls.Add(this.check_keepHtmlComment);
            this.groupParams.Controls.Add(this.check_keepAttrId);
            this.groupParams.Controls.Add(this.check_keepAttrClass);
            resources.ApplyResources(this.groupParams, "groupParams");
            this.groupParams.Name = "groupParams";
            this.groupParams.TabStop = false;
            // 
            // check_makeParagraphFromDivs
            // 
            resources.ApplyResources(this.check_makeParagraphFromDivs, "check_makeParagraphFromDivs");
            this.check_makeParagraphFromDivs.Name = "check_makeParagraphFromDivs";
            this.check_makeParagraphFromDivs.Properties.Caption = resources.GetString("check_makeParagraphFromDivs.Properties.Caption");
            this.check_makeParagraphFromDivs.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            this.check_makeParagraphFromDivs.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerOptions.MakeParagraphFromDivs;
            // 
            // check_keepHtmlComment
            // 
            resources.ApplyResources(this.check_keepHtmlComment, "check_keepHtmlComment");
            this.check_keepHtmlComment.Name = "check_keepHtmlComment";
            this.check_keepHtmlComment.Properties.Caption = resources.GetString("check_keepHtmlComment.Properties.Caption");
            this.check_keepHtmlComment.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            this.check_keepHtmlComment.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerOptions.KeepHtmlComment;
            // 
            // check_keepAttrId
            // 
            resources.ApplyResources(this.check_keepAttrId, "check_keepAttrId");
            this.check_keepAttrId.Name = "check_keepAttrId";
            this.check_keepAttrId.Properties.Caption = resources.GetString("check_keepAttrId.Properties.Caption");
            this.check_keepAttrId.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            this.check_keepAttrId.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerOptions.KeepAttrId;
            // 
            // check_keepAttrClass
            // 
            resources.ApplyResources(this.check_keepAttrClass, "check_keepAttrClass");
            this.check_keepAttrClass.Name = "check_keepAttrClass";
            this.check_keepAttrClass.Properties.Caption = resources.GetString("check_keepAttrClass.Properties.Caption");
            this.check_keepAttrClass.StyleController = this.moduleIndex.SharedResources.StyleControllerCheckBoxes;
            this.check_keepAttrClass.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerOptions.KeepAttrClass;
            // 
            // groupFormat
            // 
            this.groupFormat.Controls.Add(this.check_superScript);
            this.groupFormat.Controls.Add(this.check_subScript);
            this.groupFormat.Controls.Add(this.check_lineThrough);
            this.groupFormat.Controls.Add(this.check_underline);
            this.groupFormat.Controls.Add(this.check_textAlign);
            this.groupFormat.Controls.Add(this.check_italic);
            this.groupFormat.Controls.Add(this.check_fontSize);
            this.groupFormat.Controls.Add(this.check_color);
            this.groupFormat.Controls.Add(this.check_fontFamily);
            this.groupFormat.Controls.Add(this.check_Bold);
            resources.ApplyResources(this.groupFormat, "groupFormat");
            this.groupFormat.Name = "groupFormat";
            this.groupFormat.TabStop = false;
            // 
            // check_superScript
            // 
            resources.ApplyResources(this.check_superScript, "check_superScript");
            this.check_superScript.Name = "check_superScript";
            this.check_superScript.Properties.Caption = resources.GetString("check_superScript.Properties.Caption");
            this.check_superScript.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.SuperScript;
            // 
            // check_subScript
            // 
            resources.ApplyResources(this.check_subScript, "check_subScript");
            this.check_subScript.Name = "check_subScript";
            this.check_subScript.Properties.Caption = resources.GetString("check_subScript.Properties.Caption");
            this.check_subScript.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.SubScript;
            // 
            // check_lineThrough
            // 
            resources.ApplyResources(this.check_lineThrough, "check_lineThrough");
            this.check_lineThrough.Name = "check_lineThrough";
            this.check_lineThrough.Properties.Caption = resources.GetString("check_lineThrough.Properties.Caption");
            this.check_lineThrough.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.LineThrough;
            // 
            // check_underline
            // 
            resources.ApplyResources(this.check_underline, "check_underline");
            this.check_underline.Name = "check_underline";
            this.check_underline.Properties.Caption = resources.GetString("check_underline.Properties.Caption");
            this.check_underline.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.Underline;
            // 
            // check_textAlign
            // 
            resources.ApplyResources(this.check_textAlign, "check_textAlign");
            this.check_textAlign.Name = "check_textAlign";
            this.check_textAlign.Properties.Caption = resources.GetString("check_textAlign.Properties.Caption");
            this.check_textAlign.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.TextAlign;
            // 
            // check_italic
            // 
            resources.ApplyResources(this.check_italic, "check_italic");
            this.check_italic.Name = "check_italic";
            this.check_italic.Properties.Caption = resources.GetString("check_italic.Properties.Caption");
            this.check_italic.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.Italic;
            // 
            // check_fontSize
            // 
            resources.ApplyResources(this.check_fontSize, "check_fontSize");
            this.check_fontSize.Name = "check_fontSize";
            this.check_fontSize.Properties.Caption = resources.GetString("check_fontSize.Properties.Caption");
            this.check_fontSize.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.FontSize;
            // 
            // check_color
            // 
            resources.ApplyResources(this.check_color, "check_color");
            this.check_color.Name = "check_color";
            this.check_color.Properties.Caption = resources.GetString("check_color.Properties.Caption");
            this.check_color.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.Color;
            // 
            // check_fontFamily
            // 
            resources.ApplyResources(this.check_fontFamily, "check_fontFamily");
            this.check_fontFamily.Name = "check_fontFamily";
            this.check_fontFamily.Properties.Caption = resources.GetString("check_fontFamily.Properties.Caption");
            this.check_fontFamily.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.FontFamily;
            // 
            // check_Bold
            // 
            resources.ApplyResources(this.check_Bold, "check_Bold");
            this.check_Bold.Name = "check_Bold";
            this.check_Bold.Properties.Caption = resources.GetString("check_Bold.Properties.Caption");
            this.check_Bold.Tag = EasyWeb.Interfaces.HtmlFormatting.HtmlCleanerFormat.Bold;
            // 
            // btnLeaveUnchanged
            // 
            resources.ApplyResources(this.btnLeaveUnchanged, "btnLeaveUnchanged");
            this.btnLeaveUnchanged.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnLeaveUnchanged.ImageIndex = 18;
            this.btnLeaveUnchanged.ImageList = this.moduleIndex.SharedResources.SharedImages;
            this.btnLeaveUnchanged.Name = "btnLeaveUnchanged";
            this.btnLeaveUnchanged.Tag = "unchanged";
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Clean_Text);
            this.localizable.Strings.Add(this.Lang_Basic_Text);
            this.localizable.Strings.Add(this.Lang_Html_Text);
            this.localizable.Strings.Add(this.Lang_User_Text);
            this.localizable.Strings.Add(this.Lang_Clean_Desc);
            this.localizable.Strings.Add(this.Lang_Basic_Desc);
            this.localizable.Strings.Add(this.Lang_Html_Desc);
            this.localizable.Strings.Add(this.Lang_User_Desc);
            // 
            // Lang_Clean_Text
            // 
            resources.ApplyResources(this.Lang_Clean_Text, "Lang_Clean_Text");
            // 
            // Lang_Basic_Text
            // 
            resources.ApplyResources(this.Lang_Basic_Text, "Lang_Basic_Text");
            // 
            // Lang_Html_Text
            // 
            resources.ApplyResources(this.Lang_Html_Text, "Lang_Html_Text");
            // 
            // Lang_User_Text
            // 
            resources.ApplyResources(this.Lang_User_Text, "Lang_User_Text");
            // 
            // Lang_Clean_Desc
            // 
            resources.ApplyResources(this.Lang_Clean_Desc, "Lang_Clean_Desc");
            // 
            // Lang_Basic_Desc
            // 
            resources.ApplyResources(this.Lang_Basic_Desc, "Lang_Basic_Desc");
            // 
            // Lang_Html_Desc
            // 
            resources.ApplyResources(this.Lang_Html_Desc, "Lang_Html_Desc");
            // 
            // Lang_User_Desc
            // 
            resources.ApplyResources(this.Lang_User_Desc, "Lang_User_Desc");
            // 
            // DialogHtmlCleaner
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnLeaveUnchanged);
            this.Controls.Add(this.groupFormat);
            this.Controls.Add(this.groupParams);
            this.Controls.Add(this.groupProfilDescription);
            this.Controls.Add(this.comboProfile);
            this.Controls.Add(this.labelEmailAddressFrom);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DialogHtmlCleaner";
            this.RemeberPosition = true;
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.DialogHtmlCleaner_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.DialogHtmlCleaner_OnStateWrite);
            ((System.ComponentModel.ISupportInitialize)(this.comboProfile.Properties)).EndInit();
            this.groupProfilDescription.ResumeLayout(false);
            this.groupProfilDescription.PerformLayout();
            this.groupParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.check_makeParagraphFromDivs.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_keepHtmlComment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_keepAttrId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_keepAttrClass.Properties)).EndInit();
            this.groupFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.check_superScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_subScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_lineThrough.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_underline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_textAlign.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_italic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_fontSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_color.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_fontFamily.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.check_Bold.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
