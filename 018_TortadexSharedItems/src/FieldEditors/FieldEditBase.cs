using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;

using Zenrilin.Data;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;

namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// Base of the field editors: a caption (an <see cref="EditLabel"/>) beside or above one edit
  /// control, the edited value (<see cref="EditValue"/>, also as an invariant string) and its
  /// default, and the link to the <see cref="FieldEditorsContainerBase"/> the editor sits in.
  /// Derived classes override EditValue, ReadOnly (and Nullable where it applies) and lay out their
  /// edit control in <see cref="UpdateSizes"/> with <see cref="FieldEditHelper"/>.
  /// </summary>
  [DefaultBindingProperty("EditValue")]
  public class FieldEditBase : RefsUserControl
  {
    #region Life Cycle

    public FieldEditBase()
    {
      _ToolTip = new ToolTip();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        ContainerEditors = null;
        _ToolTip.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion // Life Cycle

    #region Data

    private object _EditValue;
    private object _DefaultValue;
    private bool _ReadOnly;
    private bool _Nullable = true;
    private string _FieldName = string.Empty;
    private string _Caption = string.Empty;
    private string _CaptionDefault;
    private int? _CaptionWidth;
    private int _BottomMargin;
    private EditLabel _CaptionControl;
    private bool _CaptionControlAutoCreate;
    private string _ToolTipText;
    private readonly ToolTip _ToolTip;
    private readonly HashSet<string> _Flags = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    private FieldEditorsContainerBase _ContainerEditors;
    private int _UpdateSizesLock;
    private int _InitCount;
    private bool _EditInitDone;

    /// <summary>
    /// Caption width used when neither the editor nor a container sets one.
    /// </summary>
    public const int CaptionWidthDefault = 140;

    #endregion // Data

    #region Value

    /// <summary>
    /// The edited value. Null (or DBNull) means no value.
    /// </summary>
    [Bindable(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual object EditValue
    {
      get { return _EditValue; }
      set
      {
        _EditValue = value;
        DoEditValueChanged();
      }
    }

    /// <summary>
    /// The edited value as an invariant string (numbers with '.', dates as "yyyy-MM-ddTHH:mm:ss",
    /// booleans as "True"/"False"); null when there is no value. The setter converts the string to
    /// the editor's <see cref="EditTypeCode"/> (a string that does not convert is handed on as it
    /// is) and sets <see cref="EditValue"/>.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual string EditValueAsString
    {
      get { return ValueToString(EditValue); }
      set { EditValue = StringToValue(value); }
    }

    /// <summary>
    /// The type of the values the editor holds.
    /// </summary>
    [Browsable(false)]
    public virtual TypeCode EditTypeCode
    {
      get { return TypeCode.Object; }
    }

    /// <summary>
    /// Value a new record starts with; also the reference for "changed" in
    /// <see cref="FieldEditorsContainerWithChangesNotify"/>.
    /// </summary>
    [Category("Icarus Edit")]
    [DefaultValue(null)]
    public object DefaultValue
    {
      get { return _DefaultValue; }
      set { _DefaultValue = value; }
    }

    /// <summary>
    /// <see cref="DefaultValue"/> as an invariant string, written the same way as
    /// <see cref="EditValueAsString"/> so the two compare as strings. The setter converts the
    /// string to the editor's <see cref="EditTypeCode"/>; a string that does not convert is kept
    /// as it is.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string DefaultValueAsString
    {
      get { return ValueToString(_DefaultValue); }
      set { _DefaultValue = StringToValue(value); }
    }

    /// <summary>
    /// Writes a value the way <see cref="EditValueAsString"/> and <see cref="DefaultValueAsString"/>
    /// show it.
    /// </summary>
    protected static string ValueToString(object aValue)
    {
      if (DataUtils.IsNull(aValue))
        return null;
      if (aValue is DateTime)
        return ((DateTime)aValue).ToString("s", CultureInfo.InvariantCulture);
      if (aValue is TimeSpan)
        return ((TimeSpan)aValue).ToString("c", CultureInfo.InvariantCulture);
      return Convert.ToString(aValue, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Reads a string written by <see cref="ValueToString"/> as a value of the editor's
    /// <see cref="EditTypeCode"/>. An empty string means no value, except for editors of strings; a
    /// string that does not convert is returned as it is.
    /// </summary>
    private object StringToValue(string aValue)
    {
      if (aValue == null)
        return null;
      TypeCode typeCode = EditTypeCode;
      if (typeCode == TypeCode.String || typeCode == TypeCode.Object)
        return aValue;
      if (aValue.Length == 0)
        return null;
      try
      {
        return Convert.ChangeType(aValue, typeCode, CultureInfo.InvariantCulture);
      }
      catch
      {
        return aValue;
      }
    }

    [Category("Icarus Edit")]
    [DefaultValue(false)]
    [FieldEditConfigParam]
    public virtual bool ReadOnly
    {
      get { return _ReadOnly; }
      set { _ReadOnly = value; }
    }

    /// <summary>
    /// Whether the editor may hold no value.
    /// </summary>
    [Category("Icarus Edit")]
    [DefaultValue(true)]
    [FieldEditConfigParam]
    public virtual bool Nullable
    {
      get { return _Nullable; }
      set { _Nullable = value; }
    }

    /// <summary>
    /// Name of the edited field (parameter, column); empty falls back to
    /// <see cref="FieldNameDefault"/>.
    /// </summary>
    [Category("Icarus")]
    [DefaultValue("")]
    public string FieldName
    {
      get { return string.IsNullOrEmpty(_FieldName) ? FieldNameDefault : _FieldName; }
      set { _FieldName = value; }
    }

    /// <summary>
    /// Field name an editor of a fixed field brings with it.
    /// </summary>
    [Browsable(false)]
    public virtual string FieldNameDefault
    {
      get { return null; }
    }

    #endregion // Value

    #region Events

    /// <summary>
    /// The edited value changed (also the change notification for data binding of EditValue).
    /// </summary>
    [Category("Icarus")]
    public event EventHandler EditValueChanged;

    /// <summary>
    /// The edit control got the focus.
    /// </summary>
    [Category("Icarus")]
    public event EventHandler EditEnter;

    /// <summary>
    /// The edit control lost the focus.
    /// </summary>
    [Category("Icarus")]
    public event EventHandler EditLeave;

    protected virtual void DoEditValueChanged()
    {
      if (EditValueChanged != null)
        EditValueChanged(this, EventArgs.Empty);
    }

    protected virtual void DoEditEnter()
    {
      if (EditEnter != null)
        EditEnter(this, EventArgs.Empty);
    }

    protected virtual void DoEditLeave()
    {
      if (EditLeave != null)
        EditLeave(this, EventArgs.Empty);
    }

    /// <summary>
    /// Raises the container's FieldEditCommand event for this editor.
    /// </summary>
    protected void DoFieldEditCommand(string aCommand)
    {
      if (ContainerEditors != null)
        ContainerEditors.DoFieldEditCommand(this, aCommand);
    }

    #endregion // Events

    #region Caption

    /// <summary>
    /// Text of the caption.
    /// </summary>
    [Category("Icarus")]
    [DefaultValue("")]
    [Localizable(true)]
    public virtual string Caption
    {
      get { return _Caption; }
      set
      {
        _Caption = value ?? string.Empty;
        if (_CaptionControl != null)
          _CaptionControl.Text = CaptionShown;
      }
    }

    /// <summary>
    /// Caption shown while <see cref="Caption"/> is empty; editors of a fixed field set it (for
    /// example "Language").
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public string CaptionDefault
    {
      get { return _CaptionDefault; }
      set
      {
        _CaptionDefault = value;
        if (_CaptionControl != null)
          _CaptionControl.Text = CaptionShown;
      }
    }

    /// <summary>
    /// The text of the caption label: <see cref="Caption"/>, or <see cref="CaptionDefault"/> when
    /// the caption is empty.
    /// </summary>
    private string CaptionShown
    {
      get { return string.IsNullOrEmpty(_Caption) ? (_CaptionDefault ?? string.Empty) : _Caption; }
    }

    /// <summary>
    /// Width of the caption column. Unless set on the editor, the width of the container the
    /// editor sits in (or <see cref="CaptionWidthDefault"/>). Zero or less leaves no room for the
    /// caption, which is then hidden.
    /// </summary>
    [Category("Icarus")]
    public virtual int CaptionWidth
    {
      get
      {
        if (_CaptionWidth.HasValue)
          return _CaptionWidth.Value;
        if (ContainerEditors != null)
          return ContainerEditors.CaptionWidth;
        return CaptionWidthDefault;
      }
      set
      {
        _CaptionWidth = value;
        DoUpdateSizes();
      }
    }

    private bool ShouldSerializeCaptionWidth()
    {
      return _CaptionWidth.HasValue;
    }

    private void ResetCaptionWidth()
    {
      _CaptionWidth = null;
      DoUpdateSizes();
    }

    /// <summary>
    /// The label that shows the caption: created by the editor when
    /// <see cref="CaptionControlAutoCreate"/> is set, or a label of the derived class's designer.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public EditLabel CaptionControl
    {
      get { return _CaptionControl; }
      set
      {
        if (_CaptionControl == value)
          return;
        if (_CaptionControl != null)
          _CaptionControl.MouseDown -= CaptionControl_MouseDown;
        _CaptionControl = value;
        if (_CaptionControl != null)
        {
          // A designer label brings its own text; an empty one shows the editor's caption.
          if (string.IsNullOrEmpty(_CaptionControl.Text))
            _CaptionControl.Text = CaptionShown;
          else
            _Caption = _CaptionControl.Text;
          _CaptionControl.MouseDown += CaptionControl_MouseDown;
          if (!string.IsNullOrEmpty(_ToolTipText))
            _ToolTip.SetToolTip(_CaptionControl, _ToolTipText);
        }
        DoUpdateSizes();
      }
    }

    /// <summary>
    /// When set, the editor creates its caption label itself (left of the edit control).
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CaptionControlAutoCreate
    {
      get { return _CaptionControlAutoCreate; }
      set
      {
        if (_CaptionControlAutoCreate == value)
          return;
        _CaptionControlAutoCreate = value;
        if (value)
        {
          var label = new EditLabel();
          label.Name = "label_Caption";
          label.AutoSize = false;
          label.AutoEllipsis = true;
          label.TextAlign = ContentAlignment.MiddleLeft;
          label.Location = new Point(0, 0);
          label.Size = new Size(Math.Max(CaptionWidth, 0), 20);
          label.TabIndex = 0;
          Controls.Add(label);
          CaptionControl = label;
        }
        else if (_CaptionControl != null)
        {
          var label = _CaptionControl;
          CaptionControl = null;
          Controls.Remove(label);
          label.Dispose();
        }
      }
    }

    /// <summary>
    /// Whether the caption is shown: there is a caption label and the caption column has room.
    /// </summary>
    protected bool CheckCaptionVisible()
    {
      return _CaptionControl != null && CaptionWidth > 0;
    }

    /// <summary>
    /// Width the caption takes beside the edit control: <see cref="CaptionWidth"/> while the
    /// caption is shown, otherwise 0.
    /// </summary>
    protected int GetCaptionWidthActual()
    {
      return CheckCaptionVisible() ? CaptionWidth : 0;
    }

    /// <summary>
    /// Paints the caption's background in a status colour (for example for a field that differs
    /// from its default); null returns to the normal background.
    /// </summary>
    public void SetStatusBackColor(Color? aColor)
    {
      if (_CaptionControl != null)
        _CaptionControl.StatusBackColor = aColor ?? Color.Empty;
    }

    private void CaptionControl_MouseDown(object sender, MouseEventArgs e)
    {
      if (ContainerEditors != null)
        ContainerEditors.DoFieldEditCaptionMouseDown(this, e);
    }

    #endregion // Caption

    #region ToolTip

    /// <summary>
    /// Hint shown over the editor.
    /// </summary>
    [Category("Icarus")]
    [DefaultValue(null)]
    [Localizable(true)]
    public string ToolTipText
    {
      get { return _ToolTipText; }
      set
      {
        _ToolTipText = value;
        SetToolTipText();
      }
    }

    /// <summary>
    /// Shows <see cref="ToolTipText"/>; the base puts it on the caption, derived classes on their
    /// edit control as well.
    /// </summary>
    protected virtual void SetToolTipText()
    {
      if (_CaptionControl != null)
        _ToolTip.SetToolTip(_CaptionControl, _ToolTipText);
    }

    #endregion // ToolTip

    #region Flags

    /// <summary>
    /// Sets or clears a named flag (names ignore case); the container is told when a flag changes.
    /// </summary>
    public void SetFlag(string aFlag, bool aValue)
    {
      bool changed = aValue ? _Flags.Add(aFlag) : _Flags.Remove(aFlag);
      if (changed && ContainerEditors != null)
        ContainerEditors.OnFieldEditFlagsChanged(this);
    }

    public bool HasFlag(string aFlag)
    {
      return _Flags.Contains(aFlag);
    }

    #endregion // Flags

    #region Container

    /// <summary>
    /// The nearest <see cref="FieldEditorsContainerBase"/> among the parents, or null.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    protected FieldEditorsContainerBase ContainerEditors
    {
      get { return _ContainerEditors; }
      private set
      {
        if (_ContainerEditors == value)
          return;
        if (_ContainerEditors != null)
          _ContainerEditors.CaptionWidthChanged -= ContainerEditors_CaptionWidthChanged;
        _ContainerEditors = value;
        if (_ContainerEditors != null)
          _ContainerEditors.CaptionWidthChanged += ContainerEditors_CaptionWidthChanged;
      }
    }

    private void ContainerEditors_CaptionWidthChanged(object sender, EventArgs e)
    {
      if (!_CaptionWidth.HasValue)
        DoUpdateSizes();
    }

    protected override void OnParentChanged(EventArgs e)
    {
      base.OnParentChanged(e);
      Control parent = Parent;
      while (parent != null && !(parent is FieldEditorsContainerBase))
        parent = parent.Parent;
      ContainerEditors = (FieldEditorsContainerBase)parent;
      DoUpdateSizes();
    }

    /// <summary>
    /// The binding context of the form the editor is on; none until it is on one. A form's
    /// designer binds its editors before their panel is on the form, and Mono attaches a binding
    /// at once, to a binding context that a user control would make of its own: the editor's
    /// binding would stay out of the form's (where the form's validation finds its errors).
    /// The form's own context is taken: Mono's getter would store it in every control between,
    /// and those would then miss the form's later announcement of its context.
    /// </summary>
    public override BindingContext BindingContext
    {
      get
      {
        Form form = FindForm();
        return form == null ? null : form.BindingContext;
      }
      set { base.BindingContext = value; }
    }

    /// <summary>
    /// Shows the commands popup of the editor; the container fills it
    /// (FieldEditCommandsPopupBeforeShow). An empty menu is not shown.
    /// </summary>
    public void ShowCommandsPopup()
    {
      var menuItems = new PopupMenuProvider();
      if (ContainerEditors != null)
        ContainerEditors.DoFieldEditCommandsPopupBeforeShow(this, menuItems);
      if (menuItems.Count > 0)
        Tortadex.Application.DevExpressExtensions.ShowPopupMenuDevExpress(menuItems, this);
    }

    #endregion // Container

    #region Configure

    /// <summary>
    /// Sets the properties marked <see cref="FieldEditConfigParamAttribute"/> from the
    /// &lt;EditParam Name="Property" Value="..."/&gt; children of the element (names ignore case;
    /// an empty value sets null where the property allows it). A null element changes nothing.
    /// </summary>
    public virtual void Configure(XElement aConfig)
    {
      if (aConfig == null)
        return;
      foreach (var paramEl in aConfig.Elements("EditParam"))
      {
        string name = paramEl.GetAttribute("Name", false);
        if (string.IsNullOrEmpty(name))
          continue;
        PropertyInfo property = GetType().GetProperty(name,
          BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (property == null || !property.CanWrite ||
            !Attribute.IsDefined(property, typeof(FieldEditConfigParamAttribute), true))
          throw new Tortadex.Application.TortadexException(string.Format(
            "Field editor '{0}' has no configuration parameter '{1}'!", GetType().Name, name));
        property.SetValue(this, ConvertConfigValue(paramEl.GetAttribute("Value", false), property.PropertyType), null);
      }
    }

    private static object ConvertConfigValue(string aValue, Type aType)
    {
      Type type = System.Nullable.GetUnderlyingType(aType) ?? aType;
      if (type == typeof(string))
        return aValue;
      if (string.IsNullOrEmpty(aValue))
        return aType.IsValueType && type == aType ? Activator.CreateInstance(aType) : null;
      if (type.IsEnum)
        return Enum.Parse(type, aValue, true);
      return DataUtils.ChangeTypeWithNullable(aValue, type, CultureInfo.InvariantCulture);
    }

    #endregion // Configure

    #region Layout

    /// <summary>
    /// Space left under the edit control.
    /// </summary>
    [Category("Icarus")]
    [DefaultValue(0)]
    public virtual int BottomMargin
    {
      get { return _BottomMargin; }
      set
      {
        _BottomMargin = value;
        DoUpdateSizes();
      }
    }

    /// <summary>
    /// Places the caption and the edit control (see <see cref="FieldEditHelper"/>).
    /// </summary>
    protected virtual void UpdateSizes()
    {
      if (_CaptionControl != null)
      {
        _CaptionControl.Visible = CheckCaptionVisible();
        _CaptionControl.SetBounds(0, 0, Math.Max(CaptionWidth, 0), ClientSize.Height - BottomMargin);
      }
    }

    /// <summary>
    /// Runs <see cref="UpdateSizes"/> once at a time: the sizes it sets would run it again.
    /// </summary>
    protected void DoUpdateSizes()
    {
      if (_UpdateSizesLock > 0)
        return;
      _UpdateSizesLock++;
      try
      {
        UpdateSizes();
      }
      finally
      {
        _UpdateSizesLock--;
      }
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);
      DoUpdateSizes();
    }

    protected override void OnFontChanged(EventArgs e)
    {
      base.OnFontChanged(e);
      DoUpdateSizes();
    }

    #endregion // Layout

    #region Init

    /// <summary>
    /// Whether <see cref="EditInit"/> runs by itself (after EndInit, or when the editor loads).
    /// </summary>
    protected virtual bool IsAutoInitEnabled
    {
      get { return true; }
    }

    /// <summary>
    /// One-time initialization of an editor that loads its data (items, lists); runs outside the
    /// designer only.
    /// </summary>
    protected virtual void EditInit()
    {
    }

    /// <summary>
    /// The settings of the editor are about to be set (ISupportInitialize of derived classes).
    /// </summary>
    protected void BeginInit()
    {
      _InitCount++;
    }

    /// <summary>
    /// The settings are set: runs <see cref="EditInit"/> when it runs by itself.
    /// </summary>
    protected void EndInit()
    {
      if (_InitCount > 0)
        _InitCount--;
      if (_InitCount == 0)
        DoEditInit();
    }

    /// <summary>
    /// Runs <see cref="EditInit"/> now, for editors whose init does not run by itself
    /// (<see cref="IsAutoInitEnabled"/> false) once the settings it needs are made. The init runs
    /// once: later calls, and the init by itself, do nothing.
    /// </summary>
    public void Init()
    {
      if (_EditInitDone || DesignMode || Tortadex.Application.TortadexApplication.DesignMode)
        return;
      _EditInitDone = true;
      EditInit();
    }

    private void DoEditInit()
    {
      if (_EditInitDone || !IsAutoInitEnabled || DesignMode || Tortadex.Application.TortadexApplication.DesignMode)
        return;
      _EditInitDone = true;
      EditInit();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (_InitCount == 0)
        DoEditInit();
    }

    #endregion // Init
  }
}
