/*
 * A properties page control that edits two site settings: the robots.txt text in a memo editor,
 * and a 404 page picked from items of type i.std.htmlpage. SaveToComplexData and
 * LoadFromComplexData move only the memo text, under the html_special/@robots_txt key. The 404
 * selector is not read or written by those methods and carries its own PropertyPath. A change in
 * either control goes through edit_EditValueChanged to DoMemberDataChanged, which raises
 * MemberDataChanged.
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
	public class UcPropertiesHtmlSpecial : System.Windows.Forms.UserControl, IProjectPropertiesPage, EasyWeb.Client.Components.IItemComplexDataMember
	{
		private System.ComponentModel.IContainer components;
		private ModuleIndex moduleIndex;
		private DevExpress.XtraEditors.MemoEdit edit_RobotsTxt;
		private Zenrilin.Windows.Forms.EditLabel label6;
		private Zenrilin.Windows.Forms.EditLabel label3;
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_Page404;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageTreePath;
		private Zenrilin.Windows.Forms.LocalizableString Lang_PageName;
		string _ValidationMessage = "";

		public UcPropertiesHtmlSpecial()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shared handler for both the memo and the 404 selector, so a change in either is reported
		/// the same way.
		/// </summary>
		private void edit_EditValueChanged(object sender, System.EventArgs e)
		{
			DoMemberDataChanged();
		}

		#region IProjectPropertiesPage Members

		/// <summary>
		/// Returns the LocalizableString through its conversion to string; its text is filled from
		/// resources in InitializeComponent.
		/// </summary>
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
				// Fixed position value for this page; the standard page returns 20.
				return 30;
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
				// Nothing in this class assigns the field, so this stays the initial empty string.
				return _ValidationMessage;
			}
		}

		#endregion

		#region IItemComplexDataMember Members

		public void SaveToComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
		{
			// Convert.ToString turns a null EditValue into an empty string, so the key is written
			// on every save.
			complexData.Properties["html_special/@robots_txt"] = Convert.ToString(this.edit_RobotsTxt.EditValue);
		}

		public void LoadFromComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
		{
			this.edit_RobotsTxt.EditValue = complexData.Properties["html_special/@robots_txt"];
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
		/// Each editor is bracketed by BeginInit and EndInit, and layout is suspended until every
		/// control is added; sizes, positions and texts come from the resource file.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesHtmlSpecial));
            this.edit_RobotsTxt = new DevExpress.XtraEditors.MemoEdit();
            this.label6 = new Zenrilin.Windows.Forms.EditLabel();
            this.label3 = new Zenrilin.Windows.Forms.EditLabel();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_PageTreePath = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_PageName = new Zenrilin.Windows.Forms.LocalizableString();
            this.depItem_Page404 = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            ((System.ComponentModel.ISupportInitialize)(this.edit_RobotsTxt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Page404)).BeginInit();
            this.SuspendLayout();
            // 
            // edit_RobotsTxt
            // 
            resources.ApplyResources(this.edit_RobotsTxt, "edit_RobotsTxt");
            this.edit_RobotsTxt.Name = "edit_RobotsTxt";
            this.edit_RobotsTxt.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.edit_RobotsTxt.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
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
            // depItem_Page404
            // 
            this.depItem_Page404.ItemTypes = "i.std.htmlpage";
            resources.ApplyResources(this.depItem_Page404, "depItem_Page404");
            this.depItem_Page404.Name = "depItem_Page404";
            this.depItem_Page404.Nullable = false;
            this.depItem_Page404.PropertyPath = "html_special/error_404/@guid";
            this.depItem_Page404.ToolTipText = null;
            this.depItem_Page404.EditValueChanged += new System.EventHandler(this.edit_EditValueChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.depItem_Page404);
            this.Controls.Add(this.edit_RobotsTxt);
            this.Controls.Add(this.label6);
            this.Name = "UcPropertiesHtmlSpecial";
            ((System.ComponentModel.ISupportInitialize)(this.edit_RobotsTxt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.depItem_Page404)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
