// Stand-in for the DevExpress WinForms suite: PictureEdit, an editor whose value is a picture.
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A PictureBox whose EditValue is an Image (or the bytes of one), shown zoomed to fit. With
    /// ShowMenu and not ReadOnly, a right click offers to copy, paste and clear the picture.
    /// </summary>
    [ToolboxItem(true)]
    public class PictureEdit : PictureBox, BaseEdit
    {
        readonly RepositoryItemPictureEdit _Properties = new RepositoryItemPictureEdit();
        object _EditValue;
        ContextMenuStrip _Menu;

        public PictureEdit()
        {
            _Properties.SetOwnerEdit(this);
            _Properties.PropertiesChanged += delegate { ApplyProperties(); };
            // Always zooms the picture to fit; the DevExpress PictureEdit instead takes the mode
            // from Properties.SizeMode, whose default is Clip.
            SizeMode = PictureBoxSizeMode.Zoom;
            ApplyProperties();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemPictureEdit Properties
        {
            get { return _Properties; }
        }

        RepositoryItem BaseEdit.Properties
        {
            get { return _Properties; }
        }

        [Browsable(false)]
        public string EditorTypeName
        {
            get { return "PictureEdit"; }
        }

        [Bindable(true), DefaultValue(null)]
        public object EditValue
        {
            get { return _EditValue; }
            set
            {
                if (Equals(value, _EditValue)) return;
                ChangingEventArgs changing = new ChangingEventArgs(_EditValue, value);
                if (EditValueChanging != null) EditValueChanging(this, changing);
                if (changing.Cancel) return;
                _EditValue = changing.NewValue;
                Image = ToImage(_EditValue);
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
                _Properties.RaiseEditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>The controller that shows this editor's tooltips (kept for the controller's handlers).</summary>
        [DefaultValue(null)]
        public ToolTipController ToolTipController { get; set; }

        public event EventHandler EditValueChanged;

        public event ChangingEventHandler EditValueChanging;

        static Image ToImage(object value)
        {
            Image image = value as Image;
            if (image != null) return image;
            byte[] bytes = value as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            try
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                    return new Bitmap(Image.FromStream(stream));
            }
            catch (ArgumentException)
            {
                // Bytes that are no picture show nothing.
                return null;
            }
        }

        void ApplyProperties()
        {
            SetStyle(ControlStyles.Selectable, _Properties.AllowFocused);
            TabStop = _Properties.AllowFocused;
            AppearanceObject appearance = _Properties.Appearance;
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) BackColor = appearance.BackColor;
            switch (_Properties.BorderStyle)
            {
                case BorderStyles.NoBorder: BorderStyle = System.Windows.Forms.BorderStyle.None; break;
                case BorderStyles.Style3D: BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D; break;
                default: BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; break;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && _Properties.AllowFocused) Focus();
            if (e.Button != MouseButtons.Right || !_Properties.ShowMenu) return;
            if (_Menu == null)
            {
                // This stub's menu has only Copy, Paste and Clear, built once and reused; the
                // DevExpress PictureEdit menu also offers Cut, Load and Save.
                _Menu = new ContextMenuStrip();
                _Menu.Items.Add("Copy", null, delegate { if (Image != null) Clipboard.SetImage(Image); });
                _Menu.Items.Add("Paste", null, delegate { if (!_Properties.ReadOnly && Clipboard.ContainsImage()) EditValue = Clipboard.GetImage(); });
                _Menu.Items.Add("Clear", null, delegate { if (!_Properties.ReadOnly) EditValue = null; });
            }
            _Menu.Items[1].Enabled = !_Properties.ReadOnly;
            _Menu.Items[2].Enabled = !_Properties.ReadOnly;
            _Menu.Show(this, e.Location);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _Menu != null) _Menu.Dispose();
            base.Dispose(disposing);
        }
    }
}
