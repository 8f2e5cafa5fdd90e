/*
 * Grid lookup editor that uses the custom repository item type, which is registered when this
 * class is first touched, and opens its drop-down in the custom popup form. It also ignores any
 * exception raised while the popup's selected row is updated.
 */
namespace EasyWeb.Client.Components
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Popup;
    using System.ComponentModel;
	using System.Windows.Forms;

	public class GridLookUpEditCustom : GridLookUpEdit
    {
        #region Constructors & destructor


		static GridLookUpEditCustom()
		{
			RepositoryItemGridLookUpEditCustom.RegisterGridLookUpEditCustom();
		}

		#endregion

		#region Properties

		public override string EditorTypeName
		{
			get { return RepositoryItemGridLookUpEditCustom.GridLookUpEditCustomName; }
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemGridLookUpEditCustom Properties
		{
			// Returns null if the underlying repository item is not a
			// RepositoryItemGridLookUpEditCustom.
			get { return base.Properties as RepositoryItemGridLookUpEditCustom; }
		}
		#endregion

		#region Methods

		protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupGridLookUpEditFormCustom(this);
        }


		protected override void FindUpdatePopupSelectedItem(int itemIndex)
		{
			try
			{
				// Any exception from the base update is swallowed, so the popup stays open with
				// whatever selection it already had.
				base.FindUpdatePopupSelectedItem(itemIndex);
			}
			catch
			{
				//
				//Грид в который "зарыт" неизвестный дочерний компонент
				//бросает эксепшн
				//
			}
		}

        #endregion

    }
}
