// Stand-in for the DevExpress WinForms suite: RepositoryItemPictureEdit, the settings of an editor that shows a picture.
using System.ComponentModel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        bool _AllowFocused = true;
        bool _ShowMenu = true;

        public override string EditorTypeName
        {
            get { return "PictureEdit"; }
        }

        /// <summary>Whether the editor takes the focus when clicked or tabbed to.</summary>
        [DefaultValue(true)]
        public bool AllowFocused
        {
            get { return _AllowFocused; }
            set { _AllowFocused = value; OnPropertiesChanged(); }
        }

        /// <summary>Whether a right click shows the editor's menu (copy, paste, clear, load, save).</summary>
        [DefaultValue(true)]
        public bool ShowMenu
        {
            get { return _ShowMenu; }
            set { _ShowMenu = value; OnPropertiesChanged(); }
        }

        /// <summary>Whether that menu offers zoom items (kept only).</summary>
        [DefaultValue(DefaultBoolean.Default)]
        public DefaultBoolean ShowZoomSubMenu { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemPictureEdit source = item as RepositoryItemPictureEdit;
            if (source == null) return;
            _AllowFocused = source.AllowFocused;
            _ShowMenu = source.ShowMenu;
            ShowZoomSubMenu = source.ShowZoomSubMenu;
        }
    }
}
