using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



using ItemGuid = System.Guid;


namespace EasyWeb.Client.News
{
	/// <summary>
	/// PropertiesNews user control
	/// </summary>
	public class UcPropertiesNews : UserControl, IProjectPropertiesPage, Components.IItemComplexDataMember
	{
		/// <summary>
		/// Plugin initializer
		/// </summary>
		public static void PluginInitialize()
		{
			ProjectPropertiesManager.RegisterProjectPropertiesPage(typeof(UcPropertiesNews));
		}

		#region Data...
		/// <summary>
		/// Only the initializer sets this field, so ValidationMessage stays empty and this page
		/// never blocks saving.
		/// </summary>
		private string _ValidationMessage = "";
		#endregion

		/// <summary>
		/// PropertiesNews user control
		/// </summary>
		public UcPropertiesNews()
		{
			// ComplexDataRecurseControls returns true, so the page data is collected from the
			// child controls created here rather than in SaveToComplexData or LoadFromComplexData.
			InitializeComponent();
		}

		#region IProjectPropertiesPage implementation...
		/// <summary>Returns Treev - tree path to the field within project properties</summary>
		public string PageTreePath { get { return EasyWeb.Client.News.Properties.Resources.UcPropertiesNews_PageTreePath_News; } }

		/// <summary>Return position index between [0] and [10000]</summary>
		public int PosIndex { get { return 20; } }

		/// <summary>Returns Name of the page - displayed in the User Interface as its name</summary>
		public string PageName { get { return EasyWeb.Client.News.Properties.Resources.UcPropertiesNews_PageName_NewsSettings; } }

		/// <summary>Returns array of files that are loaded when project is loaded</summary>
		public string[] DataFileNames { get { return null; } }

		/// <summary>Gets (non empty) error message when page has invalidated data and cannot allow saving</summary>
		public string ValidationMessage { get { return _ValidationMessage; } }
		#endregion

		#region IItemComplexDataMember implementation...
		/// <summary>Save data to ItemComplexData</summary>
		public void SaveToComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
		{
		}

		/// <summary>Load data from ItemComplexData</summary>
		public void LoadFromComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
		{
		}

		/// <summary>
		/// Event raised when some data was changed
		/// </summary>
		public event Components.MemberDataChangedHandler MemberDataChanged;

		/// <summary>
		/// Do raise the MemberDataChanged Event
		/// </summary>
		protected void DoMemberDataChanged()
		{
			// MemberDataChanged is null when nothing has subscribed, and invoking a null delegate
			// would throw NullReferenceException.
			if (MemberDataChanged != null)
				MemberDataChanged(this);
		}

		/// <summary>
		/// Recursively processes children controls and collects data about it.
		/// False indicates it should no longer be called by IItemComplexDataMember interface. No controls present is flat design.
		/// </summary>
		public bool ComplexDataRecurseControls { get { return true; } }

		#endregion

		/// <summary>
		/// Sets LangContext to be used to show localized texts in page
		/// </summary>
		public void SetLangContext(string aLangContext)
		{
		}

		private void edit_EditValueChanged(object sender, EventArgs e)
		{
			// Every edit value change is reported to the host.
			DoMemberDataChanged();
		}

		#region Dispose Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Nothing assigns components, so the null check keeps Dispose from throwing.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base call runs whether or not disposing is true, so the control always releases
			// its own resources.
			base.Dispose(disposing);
		}
		#endregion Dispose Dispose

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;
		private Zenrilin.Windows.Forms.EditLabel label1;
		/// <summary>
		/// The picker stores its selection at its PropertyPath, and because Nullable is false a
		/// page style must always be chosen.
		/// </summary>
		private EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree depItem_NewsPageStyle;
		private EasyWeb.Client.ModuleIndex moduleIndex;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcPropertiesNews));
			this.label1 = new Zenrilin.Windows.Forms.EditLabel();
			this.moduleIndex = new EasyWeb.Client.ModuleIndex();
			this.depItem_NewsPageStyle = new EasyWeb.Client.Components.Edits.EditSelectItemOfTypeTree();
			((System.ComponentModel.ISupportInitialize)(this.depItem_NewsPageStyle)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Gainsboro;
			resources.ApplyResources(this.label1, "label1");
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			// 
			// depItem_NewsPageStyle
			// 
			this.depItem_NewsPageStyle.ItemTypes = "i.news.pagestyle";
			resources.ApplyResources(this.depItem_NewsPageStyle, "depItem_NewsPageStyle");
			this.depItem_NewsPageStyle.Name = "depItem_NewsPageStyle";
			this.depItem_NewsPageStyle.Nullable = false;
			this.depItem_NewsPageStyle.PropertyPath = "news_defaults/newspagestyle/@guid";
			this.depItem_NewsPageStyle.ToolTipText = null;
			// 
			// UcPropertiesNews
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.depItem_NewsPageStyle);
			this.Name = "UcPropertiesNews";
			resources.ApplyResources(this, "$this");
			((System.ComponentModel.ISupportInitialize)(this.depItem_NewsPageStyle)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Component Designer generated code
	}


}
