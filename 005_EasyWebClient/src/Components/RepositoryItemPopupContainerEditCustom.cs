/*
 * Registers a custom popup-container editor with DevExpress's editor registry and adds a
 * ShowPopupOkButton setting that reaches its popup form. The repository item stores the setting
 * and copies it in Assign. The editor exposes the typed Properties and builds the custom popup
 * form. That form copies the setting into the base form's fShowOkButton field when it is
 * constructed. Both static constructors call the registration, so the editor name is registered as
 * soon as either type is first used.
 */
namespace EasyWeb.Client.Components
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Popup;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using System.ComponentModel;

    [UserRepositoryItem("RegisterPopupContainerEditCustom")]
    public class RepositoryItemPopupContainerEditCustom : RepositoryItemPopupContainerEdit
    {
		public const string PopupContainerEditCustomName = "PopupContainerEditCustom";

        /// <summary>
        /// Runs registration when the type is first used, so the editor name resolves before any
        /// repository item instance exists.
        /// </summary>
        static RepositoryItemPopupContainerEditCustom() { RegisterPopupContainerEditCustom(); }

        public RepositoryItemPopupContainerEditCustom() { InitializeCustom(); }

        #region properties

        [DefaultValue(false)]
        public virtual bool ShowPopupOkButton { get; set; }

        #endregion

        void InitializeCustom()
        {
            this.ShowPopupOkButton = false;
        }

        public override string EditorTypeName
        {
            get { return PopupContainerEditCustomName; }
        }

        public static void RegisterPopupContainerEditCustom()
        {
            // Maps the editor name to the editor, repository item, view-info and painter types; it
            // reuses the stock popup-container view info and the button painter, so drawing
            // matches a standard button edit.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(PopupContainerEditCustomName,
                typeof(PopupContainerEditCustom), typeof(RepositoryItemPopupContainerEditCustom), typeof(PopupContainerEditViewInfo), new ButtonEditPainter(), true, null));
        }
        public override void Assign(DevExpress.XtraEditors.Repository.RepositoryItem item)
        {
            // BeginUpdate/EndUpdate batch the change notifications from copying base settings and
            // the flag; the finally makes EndUpdate run even if base.Assign throws.
            this.BeginUpdate();
            try
            {
                base.Assign(item);
                // When the source is not the custom type, the cast gives null and
                // ShowPopupOkButton keeps its current value.
                RepositoryItemPopupContainerEditCustom source = item as RepositoryItemPopupContainerEditCustom;
                if (source != null) this.ShowPopupOkButton = source.ShowPopupOkButton;
            }
            finally
            {
                this.EndUpdate();
            }
        }
    }

    public class PopupLookUpEditFormCustom : PopupContainerForm
    {
        public PopupLookUpEditFormCustom(PopupContainerEditCustom owner) : base(owner) 
        {
            // The flag is read only once, when the form is built.
            this.fShowOkButton = owner.Properties.ShowPopupOkButton;
        }
    }


    public class PopupContainerEditCustom : DevExpress.XtraEditors.PopupContainerEdit
    {
        static PopupContainerEditCustom()
        {
            RepositoryItemPopupContainerEditCustom.RegisterPopupContainerEditCustom();
        }

        public override string EditorTypeName
        {
            get { return RepositoryItemPopupContainerEditCustom.PopupContainerEditCustomName; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEditCustom Properties
        {
            // Returns null if the underlying repository item is not the custom type.
            get { return base.Properties as RepositoryItemPopupContainerEditCustom; }
        }

        protected override PopupBaseForm CreatePopupForm()
        {
            // Returning the custom form is what carries ShowPopupOkButton into the popup.
            return new PopupLookUpEditFormCustom(this);
        }
    }
}
