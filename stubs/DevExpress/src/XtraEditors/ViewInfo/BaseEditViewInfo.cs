// Stand-in for the DevExpress WinForms suite: the editor view infos (BaseEditViewInfo, TextEditViewInfo, ButtonEditViewInfo, ColorEditViewInfo, PopupContainerEditViewInfo, LookUpEditBaseViewInfo, GridLookUpEditBaseViewInfo).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>The value an editor shows and its display text, kept in step by the editor.</summary>
    public class BaseEditViewInfo : BaseStyleControlViewInfo
    {
        object _EditValue;

        /// <summary>Text computed for the current value.</summary>
        protected string fDisplayText = string.Empty;

        public BaseEditViewInfo(RepositoryItem item)
        {
            Item = item;
            RefreshDisplayText = true;
            OwnerControlCore = item != null ? item.OwnerEdit as Control : null;
        }

        public RepositoryItem Item { get; private set; }

        public BaseEdit OwnerEdit
        {
            get { return Item != null ? Item.OwnerEdit : null; }
        }

        /// <summary>When true (the default), OnEditValueChanged recomputes DisplayText.</summary>
        public bool RefreshDisplayText { get; set; }

        public FormatInfo Format
        {
            get { return Item != null ? Item.DisplayFormat : null; }
        }

        public object EditValue
        {
            get { return _EditValue; }
            set
            {
                _EditValue = value;
                OnEditValueChanged();
            }
        }

        public string DisplayText
        {
            get { return fDisplayText; }
        }

        protected virtual void OnEditValueChanged()
        {
            if (RefreshDisplayText && Item != null)
                fDisplayText = Item.GetDisplayText(Format, EditValue);
        }
    }

    public class TextEditViewInfo : BaseEditViewInfo
    {
        public TextEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    /// <summary>
    /// This stub adds nothing to TextEditViewInfo, whereas DevExpress's ButtonEditViewInfo also
    /// holds the editor's buttons and lays out their bounds.
    /// </summary>
    public class ButtonEditViewInfo : TextEditViewInfo
    {
        public ButtonEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    public class PopupBaseEditViewInfo : ButtonEditViewInfo
    {
        public PopupBaseEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    public class ColorEditViewInfo : PopupBaseEditViewInfo
    {
        /// <summary>The colour of the current value.</summary>
        protected Color fColor;

        public ColorEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }

        public Color Color
        {
            get { return fColor; }
        }

        /// <summary>The square at the left of the editor where the colour is shown.</summary>
        public Rectangle ColorBoxRect
        {
            get
            {
                if (Bounds.IsEmpty) return Rectangle.Empty;
                int side = System.Math.Max(0, Bounds.Height - 4);
                return new Rectangle(Bounds.X + 2, Bounds.Y + 2, side, side);
            }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            RepositoryItemColorEdit item = Item as RepositoryItemColorEdit;
            fColor = item != null ? item.ConvertToColor(EditValue) : Color.Empty;
        }
    }

    public class PopupContainerEditViewInfo : PopupBaseEditViewInfo
    {
        public PopupContainerEditViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    public class LookUpEditBaseViewInfo : PopupBaseEditViewInfo
    {
        public LookUpEditBaseViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }

    public class GridLookUpEditBaseViewInfo : LookUpEditBaseViewInfo
    {
        public GridLookUpEditBaseViewInfo(RepositoryItem item)
            : base(item)
        {
        }
    }
}
