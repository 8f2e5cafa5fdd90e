/*
 * Repository item for the custom grid lookup editor. It registers the editor name with its editor,
 * item, view-info and painter types, adds drop-down button and row-count settings, copies them in
 * Assign, and builds GridViewCustom as the lookup's plain grid view.
 */
namespace EasyWeb.Client.Components
{
	using DevExpress.Utils;
	using DevExpress.XtraEditors.ViewInfo;
	using DevExpress.XtraEditors.Drawing;
	using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;
	using System.ComponentModel;
	using DevExpress.XtraGrid.Views.BandedGrid;
	using DevExpress.XtraGrid.Views.Grid;

	/// <summary>
	/// Points the designer at the static registration method below.
	/// </summary>
	[UserRepositoryItem("RegisterGridLookUpEditCustom")]
    public class RepositoryItemGridLookUpEditCustom : RepositoryItemGridLookUpEdit 
    {
		#region Constructors & destructor

		static RepositoryItemGridLookUpEditCustom()
		{
			RegisterGridLookUpEditCustom();
		}

		/// <summary>
		/// PopupRowsCount is left at 0 here, which the popup form treats as its default of 12.
		/// </summary>
		public RepositoryItemGridLookUpEditCustom() : base()
		{
			InitializeCustom();
		}
        
        #endregion

        #region Private methods

        private void InitializeCustom()
        {
            ShowDropDownWindowCloseButton = true;
            ShowDropDownWindowOkButton = false;
        }

        #endregion

        #region Properties

		[DefaultValue(true)]
	    public virtual bool ShowDropDownWindowCloseButton { get; set; }

         [DefaultValue(false)]
         public virtual bool ShowDropDownWindowOkButton { get; set; }

		[DefaultValue(CDefaultPopupRowsCount)]
		public virtual int PopupRowsCount { get; set;  }

		public override string EditorTypeName
		{
			get { return GridLookUpEditCustomName; }
		}

        #endregion

        #region Constants

		private const int CDefaultPopupRowsCount = 12;

        public const string GridLookUpEditCustomName = "GridLookUpEditCustom";

		#endregion


        #region Methods

		/// <summary>
		/// Links the editor name to GridLookUpEditCustom, this item type, the base lookup view info
		/// and a button-edit painter.
		/// </summary>
		public static void RegisterGridLookUpEditCustom()
		{
			EditorRegistrationInfo.Default.Editors.Add(
				new EditorClassInfo(
					GridLookUpEditCustomName,
					typeof(GridLookUpEditCustom),
					typeof(RepositoryItemGridLookUpEditCustom),
					typeof(GridLookUpEditBaseViewInfo),
					new ButtonEditPainter(),
					true));
		}

		public override void Assign(RepositoryItem item)
		{
			// BeginUpdate and EndUpdate batch the copy, and finally makes sure EndUpdate runs even
			// if Assign throws.
			BeginUpdate();
			try
			{
				base.Assign(item);				
				RepositoryItemGridLookUpEditCustom source = item as RepositoryItemGridLookUpEditCustom;
				// The custom settings are copied only from a source of the same type; other
				// sources keep this item's values.
				if (source != null)
				{
					ShowDropDownWindowCloseButton = source.ShowDropDownWindowCloseButton;
					ShowDropDownWindowOkButton = source.ShowDropDownWindowOkButton;
					PopupRowsCount = source.PopupRowsCount;
				}
			}
			finally
			{
				EndUpdate();
			}
		}

		protected override GridView CreateViewInstance()
		{
			base.CreateViewInstance();
			// The banded view types get standard views; all other view types get GridViewCustom
			// with its incremental search.
			switch (ViewType)
			{
				case GridLookUpViewType.BandedView:
					return new BandedGridView();
				case GridLookUpViewType.AdvBandedView:
					return new AdvBandedGridView();
				default:
					return new GridViewCustom();
			}
		}

		public override string GetDisplayTextByKeyValue(object keyValue)
		{
			return base.GetDisplayTextByKeyValue(keyValue);
		}

		public override object GetDisplayValueByKeyValue(object keyValue)
		{
			return base.GetDisplayValueByKeyValue(keyValue);
		}
		#endregion


	}
}
