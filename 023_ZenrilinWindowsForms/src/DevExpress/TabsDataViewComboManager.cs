/*
 * Drives page switching from a lookup combo placed in a bar item. The combo lists the manager's
 * Pages, showing Title and using PageIndex as its value. EndInit attaches the combo to Editor, so
 * Editor must be set before initialization ends; nothing is attached at design time or when Editor
 * is null. Changing the combo shows that page, and ShowPage writes the index back into the combo.
 * A re-entry counter keeps these two paths from triggering each other.
 */
using System;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Zenrilin.Windows.Forms.DevExpress
{
	public class TabsDataViewComboManager : TabsDataViewManagerBase, ISupportInitialize
	{
		#region Components
		private PersistentRepository persistentRepository;
		private RepositoryItemLookUpEdit repositoryItemLookUpEdit;
		private IContainer components;
		#endregion

		#region Fields
		private BarEditItem _Editor;

		/// <summary>
		/// Counter greater than zero while a change is being pushed in either direction;
		/// EditValueChanged is ignored until it returns to zero.
		/// </summary>
		private int _DisableEditValueChangedTrigger;
		#endregion

		#region Construction
		public TabsDataViewComboManager(IContainer container)
		{
			// Registering with the container lets the container dispose this component.
			container.Add(this);
			InitializeComponent();
		}

		public TabsDataViewComboManager()
		{
			InitializeComponent();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			persistentRepository = new PersistentRepository(components);
			repositoryItemLookUpEdit = new RepositoryItemLookUpEdit();
			((ISupportInitialize)(repositoryItemLookUpEdit)).BeginInit();
			((EditorsRepositoryBase)(persistentRepository)).Items.AddRange(new RepositoryItem[] {
            repositoryItemLookUpEdit});
			repositoryItemLookUpEdit.AllowNullInput = DefaultBoolean.False;
			repositoryItemLookUpEdit.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
			repositoryItemLookUpEdit.Columns.AddRange(new LookUpColumnInfo[] {
            new LookUpColumnInfo("Title", "Název", 300, FormatType.None, "", true, HorzAlignment.Default, ColumnSortOrder.None, DefaultBoolean.False)});
			repositoryItemLookUpEdit.DisplayMember = "Title";
			repositoryItemLookUpEdit.Name = "repositoryItemLookUpEdit";
			repositoryItemLookUpEdit.NullText = "";
			repositoryItemLookUpEdit.ShowFooter = false;
			repositoryItemLookUpEdit.ShowHeader = false;
			repositoryItemLookUpEdit.ValueMember = "PageIndex";
			((ISupportInitialize)(repositoryItemLookUpEdit)).EndInit();
		}

		#endregion
		#endregion

		#region Properties
		[Category("Icarus")]
		public BarEditItem Editor
		{
			get { return _Editor; }
			set { _Editor = value; }
		}
		#endregion

		/// <summary>
		/// The editor is wired before base initialization completes.
		/// </summary>
		public override void EndInit()
		{
			EditorInit();
			base.EndInit();
		}

		/// <summary>
		/// Rebinds the combo to the current pages and shows the first page, unless a page change is
		/// already in progress.
		/// </summary>
		protected override void AfterInitPages()
		{
			base.AfterInitPages();
			repositoryItemLookUpEdit.DataSource = Pages;
			if (_DisableEditValueChangedTrigger == 0)
				if (Pages.Count > 0)
					ShowPage(0);
		}

		#region Methods

		#region private void EditorInit()
		private void EditorInit()
		{
			if (ComponentUtils.ComponentInDesignMode(this)) return;

			if (_Editor == null)
				return;

			_Editor.Manager.RepositoryItems.Add(repositoryItemLookUpEdit);
			_Editor.Edit = repositoryItemLookUpEdit;
			_Editor.EditValueChanged += _Editor_EditValueChanged;
		}
		#endregion

		#region private void _Editor_EditValueChanged(object sender, EventArgs e)
		/// <summary>
		/// Any edit value that is not an int is treated as page -1.
		/// </summary>
		private void _Editor_EditValueChanged(object sender, EventArgs e)
		{
			if (_DisableEditValueChangedTrigger > 0)
				return;

			_DisableEditValueChangedTrigger++;

			try
			{
				int aIndex = -1;
				if (_Editor.EditValue is int)
					aIndex = (int)_Editor.EditValue;

				ShowPage(aIndex);
			}
			finally
			{
				_DisableEditValueChangedTrigger--;
			}
		}
		#endregion

		/// <summary>
		/// Raises the counter so that setting EditValue here does not run the change handler again.
		/// </summary>
		public override void ShowPage(int aPageIndex = -1)
		{
			_DisableEditValueChangedTrigger++;
			
			try
			{
				base.ShowPage(aPageIndex);
				if (_Editor != null)
					_Editor.EditValue = aPageIndex;
			}
			finally
			{
				_DisableEditValueChangedTrigger--;
			}
		}

		#endregion
	}
}
