/*
 * A properties page control for site-wide HTML defaults. It has item selectors for template, ASPX
 * template, menu, style and photo style, plus spin editors for the original photo width and
 * height. SaveToComplexData and LoadFromComplexData handle only the two sizes, under
 * html_defaults/photo_picture/original_size/@width and @height. Each selector has its own
 * PropertyPath and is not read or written by those methods. Only the two spin editors are wired to
 * edit_EditValueChanged, so only size changes raise MemberDataChanged from this class.
 */
#region "Imports"
using System; using System.Linq; using System.Xml.Linq; using System.Collections.Generic; using System.Data; using System.Xml; using System.IO; using System.Diagnostics; using System.Reflection; using System.ComponentModel;  using System.Threading; using System.Drawing; using System.Windows.Forms;  using Centaur;
using Zenrilin;
using Zenrilin.Data;
using Zenrilin.IO;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;
using EasyWeb.Interfaces;
using EasyWeb.Client;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.Edits;
#endregion

namespace EasyWeb.Client
{
	public class UcPropertiesHtmlStandard : System.Windows.Forms.UserControl, IProjectPropertiesPage, EasyWeb.Client.Components.IItemComplexDataMember
	{
		private System.ComponentModel.IContainer components;
		private Zenrilin.Windows.Forms.EditLabel label4;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Style;
		private Zenrilin.Windows.Forms.EditLabel label2;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Menu;
		private Zenrilin.Windows.Forms.EditLabel label1;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Template;
		private ModuleIndex moduleIndex;
		private Zenrilin.Windows.Forms.EditLabel label3;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree EditSelectItemOfTypeTree1;
		private DevExpress.XtraEditors.SpinEdit edit_OriginalHeight;
		private DevExpress.XtraEditors.SpinEdit edit_OriginalWidth;
		private Zenrilin.Windows.Forms.EditLabel label5;
		private Zenrilin.Windows.Forms.EditLabel label6;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree EditSelectItemOfTypeTree2;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageTreePath;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageName;
		string _ValidationMessage = "";

		public UcPropertiesHtmlStandard()
		{
			InitializeComponent();
		}

		private void edit_EditValueChanged(object sender, System.EventArgs e)
		{
			DoMemberDataChanged();
		}

		#region IProjectPropertiesPage Members

		public string PageTreePath
		{
			get
			{
				return this.Lang_PageTreePath;
			}
		}

		public string PageName
		{
			get
			{
				return Lang_PageName;
			}
		}

		public int PosIndex
		{
			get
			{
				// Fixed position value for this page; the special page returns 30.
				return 20;
			}
		}

		public string[] DataFileNames
		{
			get
			{
				return null;
			}
		}

		public string ValidationMessage
		{
			get
			{
				return _ValidationMessage;
			}
		}

		#endregion

		#region IItemComplexDataMember Members

		public void SaveToComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
		{
			// Sizes are stored as strings. A null EditValue becomes an empty string, and
			// LoadFromComplexData later replaces that with the default size.
			complexData.Properties["html_defaults/photo_picture/original_size/@width"] = Convert.ToString(this.edit_OriginalWidth.EditValue);
			complexData.Properties["html_defaults/photo_picture/original_size/@height"] = Convert.ToString(this.edit_OriginalHeight.EditValue);
		}

		public void LoadFromComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
		{
			// Height and width are parsed in separate try blocks, so a bad height does not stop
			// the width from loading. Any failure of int.Parse falls back to
			// Constants.OriginalImageSizeDefault: a missing value, an empty or non-numeric string,
			// or a number outside the int range. For example, "480" loads as 480, while "" loads
			// the default height.
			try
			{
				this.edit_OriginalHeight.EditValue = int.Parse(complexData.Properties["html_defaults/photo_picture/original_size/@height"]);
			}
			catch
			{
				this.edit_OriginalHeight.EditValue = Constants.OriginalImageSizeDefault.Height;
			}
			try
			{
				this.edit_OriginalWidth.EditValue = int.Parse(complexData.Properties["html_defaults/photo_picture/original_size/@width"]);
			}
			catch
			{
				this.edit_OriginalWidth.EditValue = Constants.OriginalImageSizeDefault.Width;
			}
		}

		public event EasyWeb.Client.Components.MemberDataChangedHandler MemberDataChanged;

		protected void DoMemberDataChanged()
		{
			// Raising is skipped when no handler is attached, and the page passes itself as the
			// argument.
			if(MemberDataChanged != null)
				MemberDataChanged(this);
		}

		public bool ComplexDataRecurseControls
		{
			get
			{
				return true;
			}
		}

		public void SetLangContext(string aLangContext)
		{
		}

		#endregion

		#region "Component Designer generated code "

		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// components is not assigned in InitializeComponent, so this null check keeps
				// disposal from throwing; base.Dispose handles the child controls.
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both spin editors take their look from the shared StyleControllerEdits of moduleIndex.
		/// Each editor and selector is bracketed by BeginInit and EndInit, and layout stays
		/// suspended until all thirteen controls are added.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesHtmlStandard));
            this.label4 = new Zenrilin.Windows.Forms.EditLabel();
            this.label2 = new Zenrilin.Windows.Forms.EditLabel();
            this.label1 = new Zenrilin.Windows.Forms.EditLabel();
            this.label3 = new Zenrilin.Windows.Forms.EditLabel();
            this.edit_OriginalHeight = new DevExpress.XtraEditors.SpinEdit();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.edit_OriginalWidth = new DevExpress.XtraEditors.SpinEdit();
            this.label5 = new Zenrilin.Windows.Forms.EditLabel();
            this.EditSelectItemOfTypeTree1 = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.depItem_Style = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.depItem_Menu = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.depItem_Template = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.label6 = new Zenrilin.Windows.Forms.EditLabel();
            this.EditSelectItemOfTypeTree2 = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_PageTreePath = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_PageName = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.edit_OriginalHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_OriginalWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditSelectItemOfTypeTree1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditSelectItemOfTypeTree2)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // edit_OriginalHeight
            // 
            resources.ApplyResources(this.edit_OriginalHeight, "edit_OriginalHeight");
            this.edit_OriginalHeight.Name = "edit_OriginalHeight";
            this.edit_OriginalHeight.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_OriginalHeight.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_OriginalHeight.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_OriginalHeight.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
            // 
            // edit_OriginalWidth
            // 
            resources.ApplyResources(this.edit_OriginalWidth, "edit_OriginalWidth");
            this.edit_OriginalWidth.Name = "edit_OriginalWidth";
            this.edit_OriginalWidth.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_OriginalWidth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.edit_OriginalWidth.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;
            this.edit_OriginalWidth.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // EditSelectItemOfTypeTree1
            // 
            this.EditSelectItemOfTypeTree1.ItemTypes = "i.std.photostyle";
            resources.ApplyResources(this.EditSelectItemOfTypeTree1, "EditSelectItemOfTypeTree1");
            this.EditSelectItemOfTypeTree1.Name = "EditSelectItemOfTypeTree1";
            this.EditSelectItemOfTypeTree1.Nullable = false;
            this.EditSelectItemOfTypeTree1.PropertyPath = "html_defaults/photo_style/@guid";
            this.EditSelectItemOfTypeTree1.ToolTipText = null;
            // 
            // depItem_Style
            // 
            this.depItem_Style.ItemTypes = "i.std.htmlstyle";
            resources.ApplyResources(this.depItem_Style, "depItem_Style");
            this.depItem_Style.Name = "depItem_Style";
            this.depItem_Style.Nullable = false;
            this.depItem_Style.PropertyPath = "html_defaults/style/@guid";
            this.depItem_Style.ToolTipText = null;
            // 
            // depItem_Menu
            // 
            this.depItem_Menu.ItemTypes = "i.std.htmlmenu";
            resources.ApplyResources(this.depItem_Menu, "depItem_Menu");
            this.depItem_Menu.Name = "depItem_Menu";
            this.depItem_Menu.Nullable = false;
            this.depItem_Menu.PropertyPath = "html_defaults/menu/@guid";
            this.depItem_Menu.ToolTipText = null;
            // 
            // depItem_Template
            // 
            this.depItem_Template.ItemTypes = "i.std.htmltemplate";
            resources.ApplyResources(this.depItem_Template, "depItem_Template");
            this.depItem_Template.Name = "depItem_Template";
            this.depItem_Template.Nullable = false;
            this.depItem_Template.PropertyPath = "html_defaults/template/@guid";
            this.depItem_Template.ToolTipText = null;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // EditSelectItemOfTypeTree2
            // 
            this.EditSelectItemOfTypeTree2.ItemTypes = "i.std.aspxtemplate";
            resources.ApplyResources(this.EditSelectItemOfTypeTree2, "EditSelectItemOfTypeTree2");
            this.EditSelectItemOfTypeTree2.Name = "EditSelectItemOfTypeTree2";
            this.EditSelectItemOfTypeTree2.Nullable = false;
            this.EditSelectItemOfTypeTree2.PropertyPath = "html_defaults/template_aspx/@guid";
            this.EditSelectItemOfTypeTree2.ToolTipText = null;
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_PageTreePath);
            this.localizable.Strings.Add(this.Lang_PageName);
            // 
            // Lang_PageTreePath
            // 
            resources.ApplyResources(this.Lang_PageTreePath, "Lang_PageTreePath");
            // 
            // Lang_PageName
            // 
            resources.ApplyResources(this.Lang_PageName, "Lang_PageName");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.EditSelectItemOfTypeTree2);
            this.Controls.Add(this.edit_OriginalHeight);
            this.Controls.Add(this.edit_OriginalWidth);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.EditSelectItemOfTypeTree1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.depItem_Style);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.depItem_Menu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.depItem_Template);
            this.Name = "UcPropertiesHtmlStandard";
            ((System.ComponentModel.ISupportInitialize)(this.edit_OriginalHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edit_OriginalWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditSelectItemOfTypeTree1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Style)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Template)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EditSelectItemOfTypeTree2)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
