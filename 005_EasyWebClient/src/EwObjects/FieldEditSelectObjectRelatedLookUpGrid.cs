/*
 * Wraps a grid lookup editor so the user can pick one related object from a server-mode query
 * source. It stores that choice as a raw key and reports it outward as an EwObjectIdentifier or
 * DBNull. The constructor builds the editor, its three buttons, its colours and the popup grid's
 * event wiring. EditInit binds the data source from the subclass's type, query and display member,
 * creates the columns and restores the saved popup size and grid layout. Values written to
 * EditValue are pushed into the lookup, and lookup changes flow back into SelectedId. Validation
 * messages kept by id decide the tooltip, the error colours and whether the popup may open.
 * Closing the popup saves its size and layout under StateKey.
 */
#region Usings
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.CustomFields;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Tortadex.Client.UsersManager;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;
using Centaur.Client.Qx;
using Centaur.Client.Qx.XtraGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
#endregion

 namespace EasyWeb.Client.EwObjects {
  /// <summary>
  /// Abstract base for lookup field editors. Subclasses supply the related type, query, display
  /// member and columns, and decide how an identifier maps to a lookup key, what "not found" text
  /// to show and what the list button does.
  /// </summary>
  [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<FieldEditSelectObjectRelatedLookUpGrid, FieldEditBase>))]
  public abstract class FieldEditSelectObjectRelatedLookUpGrid : FieldEditBase, ISupportInitialize
  {
    #region Fields

    /// <summary>
    /// Snapshot of the first button's appearance taken before any error colouring.
    /// SetAppearanceButtons copies its border and back colour onto every button when there is no
    /// message.
    /// </summary>
    private AppearanceObject _AppearanceButtonOriginal;
    /// <summary>
    /// Button appearance used while any message exists; the ButtonError colour properties write
    /// into it.
    /// </summary>
    private AppearanceObject _AppearanceButtonError;

    /// <summary>
    /// Editor appearances in normal state, cloned right after InitializeComponent and the style
    /// controller assignment.
    /// </summary>
    private AppearanceObject _AppearanceOriginal;
    private AppearanceObject _AppearanceFocusedOriginal;
    /// <summary>
    /// Error counterparts of the normal and focused appearances; only their BorderColor and
    /// BackColor are ever applied.
    /// </summary>
    private AppearanceObject _AppearanceError;
    private AppearanceObject _AppearanceFocusedError;

    /// <summary>
    /// Current validation messages, at most one per id, since AddMessage overwrites. Every read and
    /// write takes a lock on this dictionary.
    /// </summary>
    private readonly IDictionary<string, string> _Messages = new Dictionary<string, string>();
    /// <summary>
    /// Message ids: "value" is set when the selected key has no row, and "list" and "list_fatal"
    /// are read by CheckMessageIsError when the popup is about to open.
    /// </summary>
    protected const string MessageIdValue = "value";
    protected const string MessageIdList = "list";
    protected const string MessageIdListFatal = "list_fatal";

    #endregion

    #region Ctors

    /// <summary>
    /// The order matters. InitializeComponent creates the three buttons that the Nullable and
    /// EditorButtons setters index. InitAppearances clones appearances that must already exist.
    /// InitGrid is virtual, so an override runs before any derived constructor body.
    /// </summary>
    protected FieldEditSelectObjectRelatedLookUpGrid()
    {
      InitBeforeInitializeComponent();
      InitializeComponent();
      // Assigned before InitAppearances so that the cloned "original" appearances reflect the
      // shared edit style.
      gridLookUpEdit.StyleController = SharedResources.Instance.StyleControllerEdits;

      InitAppearances();

      // Also sets AllowNullInput and shows the Delete button at index 2.
      Nullable = true;

      // The setter immediately calls ConfigureButtons, which sets the visibility of buttons 0 and
      // 1.
      EditorButtons = FieldConfigEditorButton.Both;
      CaptionControlAutoCreate = true;

      InitAfterInitializeComponent();
      DoUpdateSizes();
      
      InitGrid();

      // Attached to the popup's grid view so that ReadLayout and WriteLayout can restore and save
      // its column layout.
      _TableViewLayoutStateManager = new TableViewLayoutStateManager();
      _TableViewLayoutStateManager.GridView = gridLookUpEdit.Properties.View;
    }

    private void InitBeforeInitializeComponent()
    {
      BeforeInitializeComponent();
    }

    private void InitAfterInitializeComponent()
    {
      AfterInitializeComponent();
    }

    /// <summary>
    /// Hook that runs before any child control exists, so overrides must not touch gridLookUpEdit.
    /// </summary>
    protected virtual void BeforeInitializeComponent()
    {
    }

    /// <summary>
    /// Hook that runs after the controls and appearances are set up, but before sizing and
    /// InitGrid.
    /// </summary>
    protected virtual void AfterInitializeComponent()
    {
    }

    #endregion

    #region QueryParams

    /// <summary>
    /// Sets or replaces a named, typed parameter on the query source that feeds the lookup list.
    /// </summary>
    protected void SetQueryParam(string name, Centaur.Data.DataType dataType, object value)
    {
      qxQuerySource.Params.Set(name, dataType, value);
    }

    #endregion

    #region Data

    /// <summary>
    /// Raw selected key. It holds whatever was last written through EditValue or read back from the
    /// lookup, such as a Guid, int, string, identifier, null or DBNull.
    /// </summary>
    protected object SelectedId { get; set; } = DBNull.Value;

    /// <summary>
    /// Name of the state subtree under which the popup size and grid layout are read and written.
    /// </summary>
    protected string StateKey { get; set; } = "lookup_grid_combo";

    /// <summary>
    /// Type prefix that ConvertToEwObject uses when it builds an identifier from a bare Guid, int
    /// or unparsable string.
    /// </summary>
    protected virtual string RelatedObjectTypePrefix { get; set; }

    /// <summary>
    /// RelatedObjectType, QueryIdentifierFull and DisplayMember are read only by InitDataSource
    /// during EditInit, so they must be set before then.
    /// </summary>
    protected virtual Type RelatedObjectType { get; set; }

    protected virtual string QueryIdentifierFull { get; set; }

    protected virtual string DisplayMember { get; set; }

    protected virtual string ErrorRelationDoesNotExist
    {
      get { return ""; }
    }

    protected virtual string ErrorProviderDiffers
    {
      get { return ""; }
    }

    protected virtual string ErrorTitleOfRelationObjectIsEmpty
    {
      get { return ""; }
    }

    protected virtual string ErrorInactiveItem
    {
      get { return ""; }
    }

    private readonly TableViewLayoutStateManager _TableViewLayoutStateManager;

    private FieldConfigEditorButton _EditorButtons;

    private Color _ButtonErrorBorderColor;
    private Color _ButtonErrorBackColor;
    private Color _ErrorBorderColor;
    private Color _ErrorBackColor;
    private Color _FocusedErrorBorderColor;
    private Color _FocusedErrorBackColor;

    /// <summary>
    /// Default colours that InitEditorAppearances assigns through the public colour properties.
    /// </summary>
    private readonly Color _ButtonErrorBorderColorDefault = Color.DarkSalmon;
    private readonly Color _ButtonErrorBackColorDefault = Color.LightSalmon;
    private readonly Color _ErrorBorderColorDefault = Color.LightSalmon;
    private readonly Color _ErrorBackColorDefault = Color.FromArgb(255, 216, 201);
    private readonly Color _FocusedErrorBorderColorDefault = Color.LightSalmon;
    private readonly Color _FocusedErrorBackColorDefault = Color.FromArgb(255, 216, 201);

    #endregion

    #region Props

    /// <summary>
    /// Setting this property re-runs ConfigureButtons at once, so changing it at runtime shows or
    /// hides the popup and form buttons immediately.
    /// </summary>
    [Category("Icarus Edit")]
    [FieldEditConfigParam]
    [DefaultValue(FieldConfigEditorButton.Both)]
    public FieldConfigEditorButton EditorButtons
    {
      get { return _EditorButtons; }
      set
      {
        _EditorButtons = value;
        ConfigureButtons();
      }
    }

    [Category("Icarus")]
    public override TypeCode EditTypeCode
    {
      get { return TypeCode.Object; }
    }

    /// <summary>
    /// Only admin-level users get error colouring, the full message list in the tooltip and message
    /// boxes when the popup opens.
    /// </summary>
    private bool WarningsPermitted
    {
      get { return PermsHelper.UserLevelAdmin; }
    }

    /// <summary>
    /// Normalises a key to an identifier. Null and DBNull give null, and an identifier passes
    /// through. A string is tried as a Guid first, and a blank string gives null. "42" becomes
    /// (prefix, 42). Any other text is parsed as a full identifier, or, if that constructor throws,
    /// becomes (prefix, trimmed text). Values of other types, such as long, give null.
    /// </summary>
    protected EwObjectIdentifier ConvertToEwObject(object value)
    {
      if (DataUtils.IsNull(value)) return null;
      var tmp = value;
      if (tmp is EwObjectIdentifier) return (EwObjectIdentifier) tmp;
      if (tmp is string)
      {
        Guid guidValue;
        if (Guid.TryParse((string) tmp, out guidValue)) {
          tmp = guidValue;
        }
        else {
          var str = (string) tmp;
          if (string.IsNullOrWhiteSpace(str)) return null;
          int intValue;
          if (int.TryParse(str, out intValue)) {
            tmp = intValue;
          }
          else {
            EwObjectIdentifier ewObject;
            var strTrim = str.Trim();
            if (strTrim.Length > 0) {
              try
              {
                ewObject = new EwObjectIdentifier(strTrim);
              }
              catch {
                ewObject = new EwObjectIdentifier(RelatedObjectTypePrefix, strTrim);
              }
              tmp = ewObject;
            }
          }
        }
      }
      // Guid and int values arrive here either passed in directly or parsed from a string above.
      if (tmp is Guid) tmp = new EwObjectIdentifier(RelatedObjectTypePrefix, (Guid) tmp);
      else if (tmp is int) tmp = new EwObjectIdentifier(RelatedObjectTypePrefix, (int) tmp);
      else if (!(tmp is EwObjectIdentifier)) tmp = null;
      return (EwObjectIdentifier) tmp;
    }

    /// <summary>
    /// The getter converts SelectedId on every read, so a string written in comes back as an
    /// identifier, and a null result comes back as DBNull.
    /// </summary>
    [Bindable(true)]
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override object EditValue
    {
      get
      {
        var value = (object)ConvertToEwObject(SelectedId);
        if (value == null) value = DBNull.Value;
        return value;
      }
      // The comparison is by reference, so a newly boxed int equal to the stored one still counts
      // as a change and re-runs DoEditValueChanged.
      set
      {
        var valueEwObject = value;
        if (SelectedId != valueEwObject)
        {
          SelectedId = valueEwObject;
          DoEditValueChanged();
        }
      }
    }

    /// <summary>
    /// Enables or disables all three buttons to match, so the editor must keep at least three
    /// buttons.
    /// </summary>
    public override bool ReadOnly
    {
      get { return gridLookUpEdit.Properties.ReadOnly; }
      set
      {
        gridLookUpEdit.Properties.ReadOnly = value;
        gridLookUpEdit.Properties.Buttons[0].Enabled = !gridLookUpEdit.Properties.ReadOnly;
        gridLookUpEdit.Properties.Buttons[1].Enabled = !gridLookUpEdit.Properties.ReadOnly;
        gridLookUpEdit.Properties.Buttons[2].Enabled = !gridLookUpEdit.Properties.ReadOnly;
      }
    }

    private bool _Nullable;
    /// <summary>
    /// Drives both AllowNullInput and the visibility of the Delete button (index 2); the Delete
    /// click handler also checks this value.
    /// </summary>
    public override bool Nullable
    {
      get { return _Nullable; }
      set
      {
        _Nullable = value;
        gridLookUpEdit.Properties.AllowNullInput = _Nullable
          ? DevExpress.Utils.DefaultBoolean.True
          : DevExpress.Utils.DefaultBoolean.False;
        gridLookUpEdit.Properties.Buttons[2].Visible = _Nullable;
      }
    }

    /// <summary>
    /// Each colour setter stores the value, writes it into the matching error appearance and
    /// reapplies it. The reapply picks the error or the original appearance depending on whether
    /// any message exists.
    /// </summary>
    [DefaultValue(typeof(Color), "DarkSalmon")]
    public Color ButtonErrorBorderColor
    {
      get { return _ButtonErrorBorderColor; }
      set
      {
        _AppearanceButtonError.BorderColor = _ButtonErrorBorderColor = value;
        SetAppearanceButtons();
      }
    }

    [DefaultValue(typeof(Color), "LightSalmon")]
    public Color ButtonErrorBackColor
    {
      get { return _ButtonErrorBackColor; }
      set
      {
        _AppearanceButtonError.BackColor = _ButtonErrorBackColor = value;
        SetAppearanceButtons();
      }
    }

    [DefaultValue(typeof(Color), "LightSalmon")]
    public Color ErrorBorderColor
    {
      get { return _ErrorBorderColor; }
      set
      {
        _AppearanceError.BorderColor = _ErrorBorderColor = value;
        SetAppearanceEdit();
      }
    }

    [DefaultValue(typeof(Color), "255, 216, 201")]
    public Color ErrorBackColor
    {
      get { return _ErrorBackColor; }
      set
      {
        _AppearanceError.BackColor = _ErrorBackColor = value;
        SetAppearanceEdit();
      }
    }

    [DefaultValue(typeof(Color), "LightSalmon")]
    public Color FocusedErrorBorderColor
    {
      get { return _FocusedErrorBorderColor; }
      set
      {
        _AppearanceFocusedError.BorderColor = _FocusedErrorBorderColor = value;
        SetAppearanceEdit();
      }
    }

    [DefaultValue(typeof(Color), "255, 216, 201")]
    public Color FocusedErrorBackColor
    {
      get { return _FocusedErrorBackColor; }
      set
      {
        _AppearanceFocusedError.BackColor = _FocusedErrorBackColor = value;
        SetAppearanceEdit();
      }
    }


    #endregion

    #region Messages

    /// <summary>
    /// Replaces any earlier message that has the same id.
    /// </summary>
    protected void AddMessage(string messageId, string mess)
    {
      lock(_Messages)
        _Messages[messageId] = mess;
    }

    protected void RemoveMessage(string messageId)
    {
      lock (_Messages) {
        _Messages.Remove(messageId);
      }
    }

    /// <summary>
    /// Only a "value" message turns on the error colours, and only for admins. Admins see every
    /// message joined by new lines; others see just the "value" text. For example, with {value:
    /// "A", list: "B"} an admin sees red colours and "A", new line, "B", while other users see
    /// normal colours and "A".
    /// </summary>
    protected void SetTooltipMessages()
    {
      lock (_Messages) {
        if (_Messages.Any()) {
          var messageStandart = _Messages.SingleOrDefault(m => m.Key == MessageIdValue).Value;
          var showError = WarningsPermitted && !string.IsNullOrEmpty(messageStandart);
          SetAppearance(showError);
          gridLookUpEdit.ToolTip = WarningsPermitted ? string.Join(Environment.NewLine, _Messages.Values.ToArray()) : messageStandart;
        }
        else {
          SetAppearance(false);
          gridLookUpEdit.ToolTip = "";
        }
      }
    }

    #endregion

    #region Appearances

    /// <summary>
    /// Styles the popup grid first, then clones the editor appearances and applies the default
    /// error colours.
    /// </summary>
    private void InitAppearances()
    {
      InitGridViewAppearance(gridLookUpEdit.Properties.View);
      InitEditorAppearances();
    }

    /// <summary>
    /// Fixed colour scheme for the popup grid. Each element also turns on its Use* options so these
    /// colours take precedence over the skin.
    /// </summary>
    private void InitGridViewAppearance(GridView aGridView)
    {
      aGridView.Appearance.ColumnFilterButton.BackColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.ColumnFilterButton.BackColor2 = Color.FromArgb(232, 228, 220);
      aGridView.Appearance.ColumnFilterButton.BorderColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.ColumnFilterButton.ForeColor = Color.Gray;
      aGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
      aGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
      aGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
      aGridView.Appearance.ColumnFilterButtonActive.BackColor = Color.LightGray;
      aGridView.Appearance.ColumnFilterButtonActive.BackColor2 = Color.WhiteSmoke;
      aGridView.Appearance.ColumnFilterButtonActive.BorderColor = Color.LightGray;
      aGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
      aGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
      aGridView.Appearance.DetailTip.BackColor = Color.FromArgb(255, 255, 225);
      aGridView.Appearance.DetailTip.ForeColor = Color.Black;
      aGridView.Appearance.DetailTip.Options.UseBackColor = true;
      aGridView.Appearance.DetailTip.Options.UseForeColor = true;
      aGridView.Appearance.Empty.BackColor = Color.DarkGray;
      aGridView.Appearance.Empty.ForeColor = Color.White;
      aGridView.Appearance.Empty.Options.UseBackColor = true;
      aGridView.Appearance.Empty.Options.UseForeColor = true;
      aGridView.Appearance.EvenRow.BackColor = Color.FromArgb(247, 247, 247);
      aGridView.Appearance.EvenRow.ForeColor = Color.Black;
      aGridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      aGridView.Appearance.EvenRow.Options.UseBackColor = true;
      aGridView.Appearance.EvenRow.Options.UseForeColor = true;
      aGridView.Appearance.FilterCloseButton.BackColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.FilterCloseButton.BorderColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.FilterCloseButton.ForeColor = Color.Black;
      aGridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
      aGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
      aGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
      aGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
      aGridView.Appearance.FilterPanel.BackColor = Color.FromArgb(28, 80, 135);
      aGridView.Appearance.FilterPanel.ForeColor = Color.White;
      aGridView.Appearance.FilterPanel.Options.UseBackColor = true;
      aGridView.Appearance.FilterPanel.Options.UseForeColor = true;
      aGridView.Appearance.FixedLine.BackColor = Color.FromArgb(58, 58, 58);
      aGridView.Appearance.FixedLine.ForeColor = Color.Black;
      aGridView.Appearance.FixedLine.Options.UseBackColor = true;
      aGridView.Appearance.FixedLine.Options.UseForeColor = true;
      aGridView.Appearance.FocusedCell.BackColor = Color.FromArgb(18, 61, 131);
      aGridView.Appearance.FocusedCell.ForeColor = Color.White;
      aGridView.Appearance.FocusedCell.Options.UseBackColor = true;
      aGridView.Appearance.FocusedCell.Options.UseForeColor = true;
      aGridView.Appearance.FocusedRow.BackColor = Color.LightGray;
      aGridView.Appearance.FocusedRow.ForeColor = Color.Black;
      aGridView.Appearance.FocusedRow.Options.UseBackColor = true;
      aGridView.Appearance.FocusedRow.Options.UseForeColor = true;
      aGridView.Appearance.FooterPanel.BackColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.FooterPanel.BorderColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.FooterPanel.ForeColor = Color.Black;
      aGridView.Appearance.FooterPanel.Options.UseBackColor = true;
      aGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
      aGridView.Appearance.FooterPanel.Options.UseForeColor = true;
      aGridView.Appearance.GroupButton.BackColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.GroupButton.BorderColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.GroupButton.ForeColor = Color.Black;
      aGridView.Appearance.GroupButton.Options.UseBackColor = true;
      aGridView.Appearance.GroupButton.Options.UseBorderColor = true;
      aGridView.Appearance.GroupButton.Options.UseForeColor = true;
      aGridView.Appearance.GroupFooter.BackColor = Color.FromArgb(222, 218, 210);
      aGridView.Appearance.GroupFooter.BorderColor = Color.FromArgb(222, 218, 210);
      aGridView.Appearance.GroupFooter.ForeColor = Color.Black;
      aGridView.Appearance.GroupFooter.Options.UseBackColor = true;
      aGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
      aGridView.Appearance.GroupFooter.Options.UseForeColor = true;
      aGridView.Appearance.GroupPanel.BackColor = Color.FromArgb(58, 110, 165);
      aGridView.Appearance.GroupPanel.BackColor2 = Color.White;
      aGridView.Appearance.GroupPanel.ForeColor = Color.White;
      aGridView.Appearance.GroupPanel.Options.UseBackColor = true;
      aGridView.Appearance.GroupPanel.Options.UseForeColor = true;
      aGridView.Appearance.GroupRow.BackColor = Color.Gray;
      aGridView.Appearance.GroupRow.ForeColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.GroupRow.Options.UseBackColor = true;
      aGridView.Appearance.GroupRow.Options.UseForeColor = true;
      aGridView.Appearance.HeaderPanel.BackColor = Color.FromArgb(224, 224, 224);
      aGridView.Appearance.HeaderPanel.BorderColor = Color.FromArgb(224, 224, 224);
      aGridView.Appearance.HeaderPanel.ForeColor = Color.Black;
      aGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
      aGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
      aGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
      aGridView.Appearance.HideSelectionRow.BackColor = Color.Gray;
      aGridView.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
      aGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
      aGridView.Appearance.HorzLine.BackColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.HorzLine.ForeColor = Color.Gray;
      aGridView.Appearance.HorzLine.Options.UseBackColor = true;
      aGridView.Appearance.HorzLine.Options.UseForeColor = true;
      aGridView.Appearance.OddRow.BackColor = Color.White;
      aGridView.Appearance.OddRow.BackColor2 = Color.White;
      aGridView.Appearance.OddRow.ForeColor = Color.Black;
      aGridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
      aGridView.Appearance.OddRow.Options.UseBackColor = true;
      aGridView.Appearance.OddRow.Options.UseForeColor = true;
      aGridView.Appearance.Preview.BackColor = Color.White;
      aGridView.Appearance.Preview.BackColor2 = Color.White;
      aGridView.Appearance.Preview.ForeColor = Color.FromArgb(10, 36, 106);
      aGridView.Appearance.Preview.Options.UseBackColor = true;
      aGridView.Appearance.Preview.Options.UseForeColor = true;
      aGridView.Appearance.Row.BackColor = Color.White;
      aGridView.Appearance.Row.ForeColor = Color.Black;
      aGridView.Appearance.Row.Options.UseBackColor = true;
      aGridView.Appearance.Row.Options.UseForeColor = true;
      aGridView.Appearance.RowSeparator.BackColor = Color.White;
      aGridView.Appearance.RowSeparator.BackColor2 = Color.FromArgb(232, 228, 220);
      aGridView.Appearance.RowSeparator.ForeColor = Color.Gray;
      aGridView.Appearance.RowSeparator.Options.UseBackColor = true;
      aGridView.Appearance.RowSeparator.Options.UseForeColor = true;
      aGridView.Appearance.SelectedRow.BackColor = Color.FromArgb(20, 46, 116);
      aGridView.Appearance.SelectedRow.ForeColor = Color.White;
      aGridView.Appearance.SelectedRow.Options.UseBackColor = true;
      aGridView.Appearance.SelectedRow.Options.UseForeColor = true;
      aGridView.Appearance.VertLine.BackColor = Color.FromArgb(212, 208, 200);
      aGridView.Appearance.VertLine.ForeColor = Color.Gray;
      aGridView.Appearance.VertLine.Options.UseBackColor = true;
      aGridView.Appearance.VertLine.Options.UseForeColor = true;
    }

    /// <summary>
    /// The clones must exist before the colour setters below run, because each setter writes into
    /// them. With no messages yet, each setter's reapply restores the originals.
    /// </summary>
    private void InitEditorAppearances()
    {
      _AppearanceButtonOriginal = (AppearanceObject) gridLookUpEdit.Properties.Buttons[0].Appearance.Clone();
      _AppearanceOriginal = (AppearanceObject) gridLookUpEdit.Properties.Appearance.Clone();
      _AppearanceFocusedOriginal = (AppearanceObject) gridLookUpEdit.Properties.AppearanceFocused.Clone();

      _AppearanceButtonError = (AppearanceObject) gridLookUpEdit.Properties.Buttons[0].Appearance.Clone();
      _AppearanceError = (AppearanceObject) gridLookUpEdit.Properties.Appearance.Clone();
      _AppearanceFocusedError = (AppearanceObject) gridLookUpEdit.Properties.AppearanceFocused.Clone();

      ButtonErrorBorderColor = _ButtonErrorBorderColorDefault;
      ButtonErrorBackColor = _ButtonErrorBackColorDefault;
      ErrorBorderColor = _ErrorBorderColorDefault;
      ErrorBackColor = _ErrorBackColorDefault;

      FocusedErrorBorderColor = _FocusedErrorBorderColorDefault;
      FocusedErrorBackColor = _FocusedErrorBackColorDefault;
    }

    private void SetAppearance(bool error)
    {
      SetAppearanceEdit(error);
      SetAppearanceButtons(error);
    }

    /// <summary>
    /// With no argument, error means that any message exists under any id, not only "value", unlike
    /// SetTooltipMessages.
    /// </summary>
    private void SetAppearanceEdit(bool? error = null)
    {
      if (!error.HasValue) lock(_Messages) error = _Messages.Any();
      var aS = error.Value ? _AppearanceError : _AppearanceOriginal;
      var aD = gridLookUpEdit.Properties.Appearance;
      SetAppearanceProperties(aS, aD);

      aS = error.Value ? _AppearanceFocusedError : _AppearanceFocusedOriginal;
      aD = gridLookUpEdit.Properties.AppearanceFocused;
      SetAppearanceProperties(aS, aD);
    }

    /// <summary>
    /// Applies the same border and back colour to every button, including Delete.
    /// </summary>
    private void SetAppearanceButtons(bool? error = null)
    {
      if (!error.HasValue) lock (_Messages) error = _Messages.Any();
      var aS = error.Value ? _AppearanceButtonError : _AppearanceButtonOriginal;
      AppearanceObject aD;
    
      foreach (EditorButton button in gridLookUpEdit.Properties.Buttons)
      {
        aD = button.Appearance;
        SetAppearanceProperties(aS, aD);
      }
    }

    /// <summary>
    /// Copies only border and back colour; all other appearance settings of the target stay
    /// unchanged.
    /// </summary>
    private void SetAppearanceProperties(AppearanceObject aS, AppearanceObject aD)
    {
      aD.BorderColor = aS.BorderColor;
      aD.BackColor = aS.BackColor;
    }
    #endregion

    #region Init

    /// <summary>
    /// Columns are not auto-populated, so CreateColumns and BuildCustomFieldColumns must add every
    /// column shown. The click, double-click, display-text, style, mouse-move and tooltip events
    /// are routed to virtual hooks.
    /// </summary>
    protected virtual void InitGrid()
    {
      var gridView = gridLookUpEdit.Properties.View;
      gridView.PaintStyleName = "Flat";
      gridView.OptionsBehavior.AutoPopulateColumns = false;
      gridView.OptionsCustomization.AllowQuickHideColumns = false;
      gridView.OptionsView.ColumnAutoWidth = false;
      gridView.DoubleClick += GridViewOnDoubleClick;
      gridView.Click += GridViewOnClick;
      gridView.CustomColumnDisplayText += GridViewOnCustomColumnDisplayText;
      gridView.RowCellStyle += GridViewOnRowCellStyle;
      gridView.MouseMove += GridViewOnMouseMove;
      var gridControl = gridView.GridControl;
      gridControl.LookAndFeel.UseDefaultLookAndFeel = true;
      gridControl.LookAndFeel.Style = LookAndFeelStyle.Skin;
      gridControl.UseEmbeddedNavigator = true;
      gridControl.EmbeddedNavigator.ButtonStyle = BorderStyles.HotFlat;
      gridControl.ToolTipController = toolTipController;
    }

    private void GridViewOnMouseMove(object sender, MouseEventArgs e) {
      SetCellCursor(sender, e);
    }

    protected virtual void SetCellCursor(object sender, MouseEventArgs e) {
    }

    /// <summary>
    /// A null or empty result leaves the grid's own text in place.
    /// </summary>
    private void GridViewOnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      var displayText = GetCustomColumnDisplayText(sender, e);
      if (!string.IsNullOrEmpty(displayText)) e.DisplayText = displayText;
    }

    /// <summary>
    /// Uses the column's Tag as a field config when it is one and asks it to compute the cell text.
    /// </summary>
    protected virtual string GetCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
    {
      var fieldConfig = e.Column.Tag as FieldConfigBase;
      if (fieldConfig != null && fieldConfig.UseCalcGridViewCellText)
        return fieldConfig.CalcGridViewCellText(e.Column, e.Value);
      return null;
    }

    private void GridViewOnRowCellStyle(object sender, RowCellStyleEventArgs e)
    {
      SetRowCellStyle(sender, e);
    }

    protected virtual void SetRowCellStyle(object sender, RowCellStyleEventArgs e)
    {
    }

    /// <summary>
    /// A single click inside the popup grid arms _SingleClick, and GridLookUpEditOnQueryCloseUp
    /// then cancels one close. A double click raises Click and then DoubleClick, which clears the
    /// flag so the popup may close.
    /// </summary>
    private void GridViewOnClick(object sender, EventArgs eventArgs)
    {
      _SingleClick = true;
    }

    private void GridViewOnDoubleClick(object sender, EventArgs eventArgs)
    {
      _SingleClick = false;
    }

    /// <summary>
    /// Blocks the popup from opening when CheckMessageIsError reports a fatal list message.
    /// </summary>
    private void GridLookUpEditQueryPopUp(object sender, CancelEventArgs e)
    {
      e.Cancel = CheckMessageIsError();
    }

    /// <summary>
    /// A non-blank "list_fatal" message blocks the popup for every user. Without one, a "list"
    /// message is only shown. Admins get a message box with the text, and in the fatal case the
    /// subclass's extra text follows after a blank line. Other users get no box, but the fatal
    /// block still applies.
    /// </summary>
    protected bool CheckMessageIsError() {
      lock (_Messages) {
        var stopShowPopup = false;
        if (_Messages.Any()) {
          var message = _Messages.SingleOrDefault(m => m.Key == MessageIdListFatal).Value;
          if (!string.IsNullOrWhiteSpace(message)) {
            stopShowPopup = true;
          }
          else {
            message = _Messages.SingleOrDefault(m => m.Key == MessageIdList).Value;
          }

          if (!string.IsNullOrWhiteSpace(message) && WarningsPermitted) {
            if (stopShowPopup) {
              var fatalAdditionalMessage = GetFatalAdditionalMessage();
              if (!string.IsNullOrWhiteSpace(fatalAdditionalMessage)) {
                message += Environment.NewLine + Environment.NewLine + fatalAdditionalMessage;
              }
                    
            }
            System.Windows.MessageBox.Show(message, Resources.CommonString_ErrorExclamation, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            return stopShowPopup;
          }

        }
        return stopShowPopup;
      }

    }

    /// <summary>
    /// Extra text that is appended only to fatal list messages; an empty result appends nothing.
    /// </summary>
    protected virtual string GetFatalAdditionalMessage() {
      return String.Empty;
    }

    private bool _SingleClick;

    /// <summary>
    /// Consumes the flag set by a single click, so exactly one close request is cancelled for each
    /// click.
    /// </summary>
    private void GridLookUpEditOnQueryCloseUp(object sender, CancelEventArgs cancelEventArgs)
    {
      if (_SingleClick)
      {
        _SingleClick = false;
        cancelEventArgs.Cancel = true;
      }
    }

    private void GridLookUpEditCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
      OnCustomDisplayText(sender, e);
    }

    /// <summary>
    /// When the editor has no display text, for example because the key has no matching row, it
    /// falls back to the value's ToString. The value is read through PropertyUtils.GetValueSafe
    /// with null as fallback.
    /// </summary>
    protected virtual void OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
    {
      if (e.DisplayText.IsNullOrEmpty()
          && !(PropertyUtils.GetValueSafe(() => e.Value, null).IsNull()))
        e.DisplayText = e.Value.ToString();
    }

    private void GridLookUpEditOnEditValueChanged(object sender, EventArgs e)
    {
      OnLookUpEditValueChanged(sender, e);
    }

    /// <summary>
    /// Copies the lookup's value into SelectedId. A non-null key with no row under ValueMember "Id"
    /// adds the subclass's "not found" text. A blank text adds nothing and leaves any earlier
    /// "value" message in place. Unlike the EditValue setter, this path does not call
    /// DoEditValueChanged.
    /// </summary>
    protected virtual void OnLookUpEditValueChanged(object sender, EventArgs e)
    {
      SelectedId = gridLookUpEdit.EditValue;
      if (!SelectedId.IsNull() && gridLookUpEdit.Properties.GetRowByKeyValue(SelectedId) == null)
      {
        var m = ItemNotFoundMessage(SelectedId);
        if (!string.IsNullOrWhiteSpace(m)) AddMessage(MessageIdValue, m);
      }
      else
      {
        RemoveMessage(MessageIdValue);
      }
      SetTooltipMessages();
    }

    protected abstract string ItemNotFoundMessage(object selectedId);

    /// <summary>
    /// Backing field for AutoInit, which IsAutoInitEnabled reports to the base class.
    /// </summary>
    private bool _AutoInit = true;

    /// <summary>
    /// Binds the lookup to the server-mode query source on the shared connection. The keys are
    /// matched on the "Id" value member set in InitializeComponent.
    /// </summary>
    private void InitDataSource()
    {
      qxQuerySource.Connection = CentaurProvider.Instance.CentaurConnection;
      qxQuerySource.ElementType = RelatedObjectType;
      qxQuerySource.QueryIdentifierFull = QueryIdentifierFull;
      gridLookUpEdit.Properties.DisplayMember = DisplayMember;
      gridLookUpEdit.Properties.DataSource = qxQuerySource;
    }

    /// <summary>
    /// Sets only buttons 0 and 1; button 2 follows Nullable.
    /// </summary>
    private void ConfigureButtons()
    {
      gridLookUpEdit.Properties.Buttons[0].Visible
        = _EditorButtons.Has(FieldConfigEditorButton.Popup);
      gridLookUpEdit.Properties.Buttons[1].Visible
        = _EditorButtons.Has(FieldConfigEditorButton.Form);
    }

    protected virtual void BuildCustomFieldColumns(GridView gridView)
    {
    }

    #endregion

    /// <summary>
    /// The data source is bound before the columns are created, and the columns before ReadLayout,
    /// because the default popup width is computed from the columns and the layout manager restores
    /// their layout.
    /// </summary>
    protected override void EditInit()
    {
      base.EditInit();
      InitDataSource();
      InitEditControls();
    }

    private void InitEditControls()
    {
      CreateColumnsPrivate(gridLookUpEdit.Properties.View);
      ReadLayout();
    }

    [Category("Icarus")]
    [DefaultValue(true)]
    public bool AutoInit
    {
      get { return _AutoInit; }
      set { _AutoInit = value; }
    }

    protected override bool IsAutoInitEnabled
    {
      get { return AutoInit; }
    }

    /// <summary>
    /// Explicit interface members that forward to the base class's BeginInit and EndInit.
    /// </summary>
    void ISupportInitialize.BeginInit()
    {
      BeginInit();
    }

    void ISupportInitialize.EndInit()
    {
      EndInit();
    }

    /// <summary>
    /// Initialises the grid control before adding columns; subclass columns come first and custom
    /// field columns are appended after them.
    /// </summary>
    private void CreateColumnsPrivate(GridView gridView)
    {
      gridView.GridControl.ForceInitialize();
      CreateColumns(gridView);
      BuildCustomFieldColumns(gridView);
    }

    protected abstract void CreateColumns(GridView gridView);

    protected override void UpdateSizes()
    {
      FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, gridLookUpEdit);
    }

    /// <summary>
    /// Writes straight to the lookup and bypasses the EditValue setter. SelectedId is then updated
    /// only through the lookup's EditValueChanged handler.
    /// </summary>
    protected void SetLookUpEditValue(object o)
    {
      gridLookUpEdit.EditValue = o;
    }

    /// <summary>
    /// Pushes SelectedId into the lookup: DBNull becomes null, and an identifier is mapped by the
    /// subclass. If the lookup raises EditValueChanged, OnLookUpEditValueChanged then overwrites
    /// SelectedId with the lookup's value.
    /// </summary>
    protected override void DoEditValueChanged()
    {
      base.DoEditValueChanged();
      object value = SelectedId;
      if (value is DBNull) value = null;
      else if (value is EwObjectIdentifier) value = GetValueOnEditValueChanged((EwObjectIdentifier) value);
      gridLookUpEdit.EditValue = value;
    }

    protected abstract object GetValueOnEditValueChanged(EwObjectIdentifier ewoid);

    /// <summary>
    /// Delete clears the value only while Nullable is set. Writing null stores null rather than
    /// DBNull in SelectedId, and the getter still reports DBNull.
    /// </summary>
    private void gridLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      if (e.Button.Kind == ButtonPredefines.Delete && Nullable)
      {
        EditValue = null;
      }
      if (e.Button.Kind == ButtonPredefines.Ellipsis)
      {
        HandleSelectItemFromList();
      }
    }

    protected abstract void HandleSelectItemFromList();

    /// <summary>
    /// Saves the popup size and grid layout each time the popup closes, except at design time.
    /// </summary>
    private void gridLookUpEdit_Properties_CloseUp(object sender, CloseUpEventArgs e)
    {
      if (TortadexApplication.DesignMode) return;
      var popupWindow = ((IPopupControl) sender).PopupWindow;
      if (popupWindow != null) WriteLayout(popupWindow);
    }

    /// <summary>
    /// A stored width of 0, or no stored width, means a width computed from the columns. The height
    /// defaults to the current PopupFormSize height, which the designer sets to 0.
    /// </summary>
    protected void ReadLayout()
    {
      IStateReadWrite stateReadWrite = new StateSubTreeReadWrite(this, StateKey);
      int popupWidth = stateReadWrite.ReadInt("popup_size", "width", 0);
      int popupHeight = stateReadWrite.ReadInt("popup_size", "height",
        gridLookUpEdit.Properties.PopupFormSize.Height);
      if (popupWidth == 0) {
        popupWidth = DevExpressHelper.CalculatePopupWidth(gridLookUpEdit.Properties.View.Columns);
      }
      gridLookUpEdit.Properties.PopupFormSize = new Size(popupWidth, popupHeight);
      _TableViewLayoutStateManager.LayoutRead(stateReadWrite);
    }

    /// <summary>
    /// Writes the width and height under "popup_size" together with the column layout, flushes the
    /// state, then applies the size so the next open uses it.
    /// </summary>
    private void WriteLayout(Control popupWindow)
    {
      var popupSize = DevExpressHelper.GetPopupSize(gridLookUpEdit, popupWindow.Size);
      IStateReadWrite stateReadWrite = new StateSubTreeReadWrite(this, StateKey);
      stateReadWrite.Write("popup_size", "width", popupSize.Width);
      stateReadWrite.Write("popup_size", "height", popupSize.Height);
      _TableViewLayoutStateManager.LayoutWrite(stateReadWrite);
      stateReadWrite.Flush();
      gridLookUpEdit.Properties.PopupFormSize = popupSize;
    }

    private ToolTipController toolTipController;

    /// <summary>
    /// The button order fixes the indices used elsewhere: 0 is Combo, 1 is a plain button and 2 is
    /// Delete. ValueMember "Id" is the key that GetRowByKeyValue matches.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.qxQuerySource = new Centaur.Client.Qx.XtraGrid.QxQueryServerModeSource();
      this.gridLookUpEdit = new EasyWeb.Client.Components.GridLookUpEditCustom();
      this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.qxQuerySource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // qxQuerySource
      // 
      this.qxQuerySource.QueryIdentifierFull = null;
      // 
      // gridLookUpEdit
      // 
      this.gridLookUpEdit.Location = new System.Drawing.Point(0, 0);
      this.gridLookUpEdit.Name = "gridLookUpEdit";
      this.gridLookUpEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.gridLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
      this.gridLookUpEdit.Properties.NullText = "";
      this.gridLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(770, 0);
      this.gridLookUpEdit.Properties.ValueMember = "Id";
      this.gridLookUpEdit.Properties.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.gridLookUpEdit_Properties_CloseUp);
      this.gridLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.gridLookUpEdit_Properties_ButtonClick);
      this.gridLookUpEdit.Size = new System.Drawing.Size(408, 20);
      this.gridLookUpEdit.TabIndex = 0;
      this.gridLookUpEdit.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.GridLookUpEditOnQueryCloseUp);
      this.gridLookUpEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.GridLookUpEditQueryPopUp);
      this.gridLookUpEdit.EditValueChanged += new System.EventHandler(this.GridLookUpEditOnEditValueChanged);
      this.gridLookUpEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.GridLookUpEditCustomDisplayText);
      // 
      // toolTipController
      // 
      this.toolTipController.AllowHtmlText = true;
      this.toolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController_GetActiveObjectInfo);
      // 
      // FieldEditSelectObjectRelatedLookUpGrid
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode  = AutoScaleMode.Dpi;
      this.Controls.Add(this.gridLookUpEdit);
      this.Name = "FieldEditSelectObjectRelatedLookUpGrid";
      this.Size = new System.Drawing.Size(410, 26);
      ((System.ComponentModel.ISupportInitialize)(this.qxQuerySource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit.Properties)).EndInit();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Hook for setting a tooltip for a popup grid cell; it does nothing by default.
    /// </summary>
    protected virtual void SetCellToolTipInfo(GridView gridView, GridHitInfo hitinfo, ToolTipControllerGetActiveObjectInfoEventArgs e) {
    }

    /// <summary>
    /// Passes on only hits over row cells; headers, the navigator and empty space get no custom
    /// tooltip.
    /// </summary>
    private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
      var gridView = gridLookUpEdit.Properties.View;
      var hitinfo = gridView.CalcHitInfo(e.ControlMousePosition);
      if (hitinfo.HitTest != GridHitTest.RowCell) return;
      SetCellToolTipInfo(gridView, hitinfo, e);
    }

    /// <summary>
    /// The components container holds the tooltip controller, and the lookup editor is disposed as
    /// a child control by the base class.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
    }

    #region Components

    private System.ComponentModel.IContainer components;
    private GridLookUpEditCustom gridLookUpEdit;
    private QxQueryServerModeSource qxQuerySource;

    #endregion
  }
}
