// Stand-in for the DevExpress WinForms suite: RepositoryItem, the settings and events of an editor, shared by the editor control and grid columns.
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Holds what the code sets on an editor's Properties. The editor that owns it (OwnerEdit)
    /// raises the item's events as well as its own, with itself as sender.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool _ReadOnly;
        bool _Enabled = true;
        DefaultBoolean _AllowNullInput = DefaultBoolean.Default;
        string _NullText = string.Empty;
        int _UpdateLock;
        int _InitLock;
        bool _ChangedWhileLocked;
        readonly FormatInfo _DisplayFormat = new FormatInfo();
        readonly FormatInfo _EditFormat = new FormatInfo();
        readonly AppearanceObject _Appearance = new AppearanceObject();

        public RepositoryItem()
        {
            Name = string.Empty;
            AutoHeight = true;
        }

        [DefaultValue("")]
        public string Name { get; set; }

        [DefaultValue(null)]
        public object Tag { get; set; }

        /// <summary>The editor control that this item belongs to, or null for an item kept in a repository.</summary>
        [Browsable(false)]
        public BaseEdit OwnerEdit { get; private set; }

        [Browsable(false)]
        public virtual string EditorTypeName
        {
            get { return string.Empty; }
        }

        [Browsable(false)]
        public bool IsLoading
        {
            get { return _InitLock > 0; }
        }

        [DefaultValue(false)]
        public virtual bool ReadOnly
        {
            get { return _ReadOnly; }
            set
            {
                if (_ReadOnly == value) return;
                _ReadOnly = value;
                OnPropertiesChanged();
            }
        }

        [DefaultValue(true)]
        public virtual bool Enabled
        {
            get { return _Enabled; }
            set
            {
                if (_Enabled == value) return;
                _Enabled = value;
                OnPropertiesChanged();
            }
        }

        [DefaultValue(DefaultBoolean.Default)]
        public virtual DefaultBoolean AllowNullInput
        {
            get { return _AllowNullInput; }
            set
            {
                if (_AllowNullInput == value) return;
                _AllowNullInput = value;
                OnPropertiesChanged();
            }
        }

        /// <summary>Text shown for a null value.</summary>
        public virtual string NullText
        {
            get { return _NullText; }
            set
            {
                _NullText = value ?? string.Empty;
                OnPropertiesChanged();
            }
        }

        [DefaultValue(true)]
        public bool AutoHeight { get; set; }

        /// <summary>The frame of the editor (kept only).</summary>
        [DefaultValue(DevExpress.XtraEditors.Controls.BorderStyles.Default)]
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }

        /// <summary>Accessibility name and description of the editor (kept only).</summary>
        public string AccessibleName { get; set; }

        public string AccessibleDescription { get; set; }

        [DefaultValue(ExportMode.Default)]
        public ExportMode ExportMode { get; set; }

        public FormatInfo DisplayFormat
        {
            get { return _DisplayFormat; }
        }

        public FormatInfo EditFormat
        {
            get { return _EditFormat; }
        }

        public AppearanceObject Appearance
        {
            get { return _Appearance; }
        }

        /// <summary>Appearance while the editor is disabled (kept only).</summary>
        public AppearanceObject AppearanceDisabled
        {
            get { return _AppearanceDisabled; }
        }
        readonly AppearanceObject _AppearanceDisabled = new AppearanceObject();

        /// <summary>Appearance while the editor has the focus (kept only).</summary>
        public AppearanceObject AppearanceFocused
        {
            get { return _AppearanceFocused; }
        }
        readonly AppearanceObject _AppearanceFocused = new AppearanceObject();

        /// <summary>Appearance while the editor is read-only (kept only).</summary>
        public AppearanceObject AppearanceReadOnly
        {
            get { return _AppearanceReadOnly; }
        }
        readonly AppearanceObject _AppearanceReadOnly = new AppearanceObject();

        /// <summary>The editor's own look-and-feel settings (kept only).</summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel
        {
            get { return _LookAndFeel; }
        }
        readonly DevExpress.LookAndFeel.UserLookAndFeel _LookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();

        /// <summary>Raised after the owning editor's value has changed.</summary>
        public event EventHandler EditValueChanged;

        /// <summary>Raised before the owning editor's value changes; can cancel the change.</summary>
        public event ChangingEventHandler EditValueChanging;

        /// <summary>Raised when typed text is turned into a value; set Value and Handled to supply it.</summary>
        public event ConvertEditValueEventHandler ParseEditValue;

        /// <summary>Raised when a value is turned into the value shown; set Value and Handled to supply it.</summary>
        public event ConvertEditValueEventHandler FormatEditValue;

        /// <summary>Raised after any setting has changed (outside BeginUpdate/EndUpdate).</summary>
        public event EventHandler PropertiesChanged;

        /// <summary>Raised when a key is pressed in the owning editor.</summary>
        public event System.Windows.Forms.KeyEventHandler KeyDown;

        /// <summary>Raised on a double-click in the owning editor.</summary>
        public event EventHandler DoubleClick;

        /// <summary>Raised for the text shown for a value; the handler may replace it.</summary>
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public void BeginUpdate()
        {
            _UpdateLock++;
        }

        public void EndUpdate()
        {
            if (_UpdateLock > 0) _UpdateLock--;
            if (_UpdateLock == 0 && _ChangedWhileLocked)
            {
                _ChangedWhileLocked = false;
                FireChanged();
            }
        }

        public void CancelUpdate()
        {
            if (_UpdateLock > 0) _UpdateLock--;
        }

        public virtual void BeginInit()
        {
            _InitLock++;
            BeginUpdate();
        }

        public virtual void EndInit()
        {
            if (_InitLock > 0) _InitLock--;
            EndUpdate();
        }

        /// <summary>Copies the settings of another item (events are not copied).</summary>
        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            try
            {
                _ReadOnly = item.ReadOnly;
                _Enabled = item.Enabled;
                _AllowNullInput = item.AllowNullInput;
                _NullText = item.NullText;
                AutoHeight = item.AutoHeight;
                ExportMode = item.ExportMode;
                Tag = item.Tag;
                _DisplayFormat.Assign(item.DisplayFormat);
                _EditFormat.Assign(item.EditFormat);
                _Appearance.Assign(item.Appearance);
                OnPropertiesChanged();
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Makes an editor control of this item's kind with a copy of these settings.</summary>
        public virtual BaseEdit CreateEditor()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info == null) return null;
            BaseEdit edit = info.CreateEditor();
            if (edit != null && edit.Properties != null) edit.Properties.Assign(this);
            return edit;
        }

        public virtual BaseEditPainter CreatePainter()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null && info.Painter != null ? info.Painter : new BaseEditPainter();
        }

        /// <summary>Makes the view info class registered for this editor, else a plain one.</summary>
        public virtual BaseEditViewInfo CreateViewInfo()
        {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info != null && info.ViewInfoType != null && typeof(BaseEditViewInfo).IsAssignableFrom(info.ViewInfoType)
                && info.ViewInfoType.GetConstructor(new[] { typeof(RepositoryItem) }) != null)
                return (BaseEditViewInfo)Activator.CreateInstance(info.ViewInfoType, this);
            return new BaseEditViewInfo(this);
        }

        /// <summary>The text shown for a value: NullText for null, else the value through the format.</summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            if (editValue == null || editValue is DBNull)
                return NullText;
            return (format ?? DisplayFormat).GetDisplayText(editValue);
        }

        /// <summary>The text shown for a value, after the CustomDisplayText handlers.</summary>
        public string GetDisplayText(object editValue)
        {
            object sender = OwnerEdit ?? (object)this;
            editValue = RaiseFormatEditValue(sender, editValue);
            return RaiseCustomDisplayText(sender, editValue, GetDisplayText(DisplayFormat, editValue));
        }

        /// <summary>Turns typed text into a value, through the ParseEditValue event.</summary>
        protected internal virtual ConvertEditValueEventArgs DoParseEditValue(object val)
        {
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(val);
            if (ParseEditValue != null) ParseEditValue(OwnerEdit ?? (object)this, e);
            return e;
        }

        /// <summary>Brings a value given to the editor into the form the editor keeps.</summary>
        protected internal virtual object ConvertToEditValue(object val)
        {
            return val;
        }

        protected virtual void OnPropertiesChanged()
        {
            FireChanged();
        }

        /// <summary>Tells the owning editor that settings changed (once, at EndUpdate, while updates are locked).</summary>
        protected virtual void FireChanged()
        {
            if (_UpdateLock > 0)
            {
                _ChangedWhileLocked = true;
                return;
            }
            if (PropertiesChanged != null) PropertiesChanged(this, EventArgs.Empty);
        }

        internal void SetOwnerEdit(BaseEdit edit)
        {
            OwnerEdit = edit;
            OnOwnerEditChanged();
        }

        /// <summary>Called when the item is given to its editor.</summary>
        protected virtual void OnOwnerEditChanged()
        {
        }

        internal bool RaiseEditValueChanging(object sender, ChangingEventArgs e)
        {
            if (EditValueChanging != null) EditValueChanging(sender, e);
            return !e.Cancel;
        }

        internal void RaiseEditValueChanged(object sender, EventArgs e)
        {
            if (EditValueChanged != null) EditValueChanged(sender, e);
        }

        internal void RaiseKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (KeyDown != null) KeyDown(sender, e);
        }

        internal void RaiseDoubleClick(object sender, EventArgs e)
        {
            if (DoubleClick != null) DoubleClick(sender, e);
        }

        /// <summary>Passes the value through the FormatEditValue handlers: the value a handler set, when it set Handled.</summary>
        internal object RaiseFormatEditValue(object sender, object value)
        {
            if (FormatEditValue == null) return value;
            ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
            FormatEditValue(sender, e);
            return e.Handled ? e.Value : value;
        }

        /// <summary>Passes the text through the CustomDisplayText handlers.</summary>
        internal string RaiseCustomDisplayText(object sender, object value, string displayText)
        {
            if (CustomDisplayText == null) return displayText;
            CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(value, displayText);
            CustomDisplayText(sender, e);
            return e.DisplayText;
        }
    }
}
