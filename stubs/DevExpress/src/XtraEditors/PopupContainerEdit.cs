// Stand-in for the DevExpress WinForms suite: PopupContainerEdit, PopupContainerControl and RepositoryItemPopupContainerEdit, an editor whose drop-down shows a panel of the form.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A panel that a PopupContainerEdit shows as its drop-down.</summary>
    [ToolboxItem(true)]
    public class PopupContainerControl : Panel, ISupportInitialize
    {
        readonly DevExpress.Utils.AppearanceObject _Appearance = new DevExpress.Utils.AppearanceObject();

        /// <summary>The colours of the panel; the back colour in use is taken when the panel is shown.</summary>
        public DevExpress.Utils.AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            if (Visible && _Appearance.Options.UseBackColor && !_Appearance.BackColor.IsEmpty) BackColor = _Appearance.BackColor;
            base.OnVisibleChanged(e);
        }

        /// <summary>The editor whose drop-down shows the panel now.</summary>
        [Browsable(false)]
        public PopupContainerEdit OwnerEdit { get; internal set; }

        /// <summary>The layout of the children waits until the designer has set everything up.</summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout();
        }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties
        {
            get { return base.Properties as RepositoryItemPopupContainerEdit; }
        }

        public override string EditorTypeName
        {
            get { return "PopupContainerEdit"; }
        }

        protected override bool CanShowPopup
        {
            get { return base.CanShowPopup && Properties.PopupControl != null; }
        }

        /// <summary>Raised when the drop-down closes, for the value it gives the editor.</summary>
        public event QueryResultValueEventHandler QueryResultValue;

        protected override PopupBaseForm CreatePopupForm()
        {
            return new PopupContainerForm(this);
        }

        /// <summary>The value the drop-down gives: the editor's own unless a QueryResultValue handler sets another.</summary>
        protected internal virtual object GetPopupResultValue()
        {
            QueryResultValueEventArgs e = new QueryResultValueEventArgs(EditValue);
            if (QueryResultValue != null) QueryResultValue(this, e);
            Properties.RaiseQueryResultValue(this, e);
            return e.Value;
        }
    }

    /// <summary>Hosts the PopupControl while the drop-down is open and gives it back to its parent when closed.</summary>
    [ToolboxItem(false)]
    public class PopupContainerForm : CustomBlobPopupForm
    {
        Control _OldParent;
        Point _OldLocation;
        bool _OldVisible;

        public PopupContainerForm(PopupContainerEdit ownerEdit)
            : base(ownerEdit)
        {
            fCloseButtonStyle = ownerEdit.Properties != null && ownerEdit.Properties.ShowPopupCloseButton ? BlobCloseButtonStyle.Glyph : BlobCloseButtonStyle.None;
        }

        public override object ResultValue
        {
            get { return ((PopupContainerEdit)OwnerEdit).GetPopupResultValue(); }
        }

        PopupContainerControl Content
        {
            get { return ((PopupContainerEdit)OwnerEdit).Properties.PopupControl; }
        }

        protected override Control EmbeddedControl
        {
            get { return Content; }
        }

        public override void ShowPopupForm()
        {
            PopupContainerControl content = Content;
            if (content != null && content.Parent != this)
            {
                _OldParent = content.Parent;
                _OldLocation = content.Location;
                _OldVisible = content.Visible;
                content.OwnerEdit = (PopupContainerEdit)OwnerEdit;
                Controls.Add(content);
                content.Location = new Point(Padding.Left, Padding.Top);
                content.Visible = true;
            }
            base.ShowPopupForm();
        }

        public override void HidePopupForm()
        {
            base.HidePopupForm();
            PopupContainerControl content = Content;
            if (content == null || content.Parent != this) return;
            Controls.Remove(content);
            content.Visible = _OldVisible;
            content.Location = _OldLocation;
            if (_OldParent != null) _OldParent.Controls.Add(content);
            content.OwnerEdit = null;
        }
    }
}
