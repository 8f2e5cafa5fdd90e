using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using Centaur.Client.Qx.XtraGrid;

using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

using EasyWeb.Client.Components.CustomFields;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;

using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Tortadex.SharedItems;
using Tortadex.SharedItems.FieldEditors;

using Zenrilin;
using Zenrilin.Data;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.EwObjects
{
    [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider<FieldEditSelectObjectRelatedLookUpTree, FieldEditBase>))]
    public abstract class FieldEditSelectObjectRelatedLookUpTree : FieldEditBase, ISupportInitialize
    {
        #region Global

        private const byte cInitialExpansionLevelDefault = 0;

        private readonly TreeListViewState treeListViewState;

        #region Cached Appearance

        private AppearanceObject _AppearanceButtonOriginal;
        private AppearanceObject _AppearanceButtonError;

        private AppearanceObject _AppearanceOriginal;
        private AppearanceObject _AppearanceFocusedOriginal;

        private AppearanceObject _AppearanceError;
        private AppearanceObject _AppearanceFocusedError;

        #endregion

        protected abstract string ItemNotFoundMessage(Object selectedId);

        protected abstract void CreateColumns(TreeList treeList);

        protected abstract object GetValueOnEditValueChanged(EwObjectIdentifier ewoid);

        #endregion

        #region Constructors

        protected FieldEditSelectObjectRelatedLookUpTree()
        {
            InitBeforeInitializeComponentMain();

            InitializeComponent();

            treeListViewState = new TreeListViewState(TreeList);

            InitAfterInitializeComponentMain();
        }

        private void InitBeforeInitializeComponentMain()
        {
            InitBeforeInitializeComponent();
        }

        protected virtual void InitBeforeInitializeComponent()
        {
        }

        private void InitAfterInitializeComponentMain()
        {
            InitialExpansionLevel = cInitialExpansionLevelDefault;

            treeLookUpEdit.StyleController = SharedResources.Instance.StyleControllerEdits;

            InitAppearances();

            Nullable = true;
            EditorButtons = FieldConfigEditorButton.Both;

            CaptionControlAutoCreate = true;
            DoUpdateSizes();
            InitAfterInitializeComponent();

            // Tree controls

            InitView(treeLookUpEdit.Properties.TreeList);

            ModifyContextMenu(popupMenuTree);
        }

        protected virtual void InitAfterInitializeComponent()
        {
        }

        #endregion

        #region Context Menu

        protected virtual void ModifyContextMenu(PopupMenu popupMenu)
        {
            btnExpandTree.Caption = ContextMenuExpandTreeCaption;
            btnCollapseTree.Caption = ContextMenuCollapseTreeCaption;
            btnResetToDefaultState.Caption = ContextMenuResetToDefaultStateCaption;
            btnExpandChildren.Caption = ContextMenuExpandChildrenCaption;
            btnCollapseChildren.Caption = ContextMenuCollapseChildrenCaption;
        }

        protected string RelatedObjectTypePrefix { get; set; }

        protected Type RelatedObjectType { get; set; }

        protected string QueryIdentifierFull { get; set; }

        protected string DisplayMember { get; set; }

        protected TreeList TreeList => treeLookUpEdit.Properties.TreeList;

        private void popupMenuTree_BeforePopup(object sender, CancelEventArgs e)
        {
            OnMenuBeforePopup(popupMenuTree);
        }

        protected virtual void OnMenuBeforePopup(PopupMenu popupMenu)
        {
        }

        private void popupMenuTree_Popup(object sender, EventArgs e)
        {
            OnMenuPopup((PopupMenu)sender, treeLookUpEdit.Properties.TreeList);
        }

        protected virtual void OnMenuPopup(PopupMenu popupMenu, TreeList treeList)
        {
            if (treeList.AllNodesCount == 0)
            {
                btnExpandChildren.Visibility = btnCollapseChildren.Visibility = btnExpandTree.Visibility = btnCollapseTree.Visibility = btnResetToDefaultState.Visibility = BarItemVisibility.Never;
            }
            else
            {
                btnExpandChildren.Visibility = btnCollapseChildren.Visibility = treeList.FocusedNode != null && treeList.FocusedNode.HasChildren ? BarItemVisibility.Always : BarItemVisibility.Never;
                btnExpandTree.Visibility = btnCollapseTree.Visibility = btnResetToDefaultState.Visibility = BarItemVisibility.Always;
            }
        }

        #endregion

        #region Query

        protected void SetQueryParam(string name, Centaur.Data.DataType dataType, object value)
        {
            qxQuerySource.Params.Set(name, dataType, value);
        }

        #endregion

        #region Messages

        private readonly IDictionary<string, string> _Messages = new Dictionary<string, string>();

        protected void AddMessage(string messageId, string mess)
        {
            lock (_Messages)
            {
                _Messages[messageId] = mess;
            }
        }

        protected void RemoveMessage(string messageId)
        {
            lock (_Messages)
            {
                _Messages.Remove(messageId);
            }
        }

        protected const String MessageIdValue = "value";

        protected const String MessageIdList = "list";
        protected const String MessageIdListFatal = "list_fatal";

        protected void SetTooltipMessages()
        {
            lock (_Messages)
            {
                if (_Messages.Any())
                {
                    var messageValue = _Messages.SingleOrDefault(m => m.Key == MessageIdValue).Value;
                    var warningsPermitted = WarningsPermitted;

                    SetAppearance(warningsPermitted && !String.IsNullOrEmpty(messageValue));

                    treeLookUpEdit.ToolTip = warningsPermitted
                                                 ? string.Join(Environment.NewLine, _Messages.Values.ToArray())
                                                 : messageValue;
                }
                else
                {
                    SetAppearance(false);
                    treeLookUpEdit.ToolTip = "";
                }
            }
        }

        #endregion

        #region XtraGrid

        #region Appearance

        private void InitAppearances()
        {
            InitTreeListAppearance(treeLookUpEdit.Properties.TreeList);
            InitEditorAppearances();
            InitTreeAppearances();
        }

        private void InitTreeListAppearance(TreeList tvCategories)
        {
            tvCategories.BeginInit();

            tvCategories.Appearance.FocusedRow.BackColor = Color.FromArgb(7, 43, 124);
            tvCategories.Appearance.FocusedRow.ForeColor = Color.White;
            tvCategories.Appearance.FocusedRow.Options.UseBackColor = true;
            tvCategories.Appearance.FocusedRow.Options.UseForeColor = true;

            tvCategories.Appearance.FocusedCell.BackColor = Color.FromArgb(7, 43, 124);
            tvCategories.Appearance.FocusedCell.ForeColor = Color.White;
            tvCategories.Appearance.FocusedCell.Options.UseBackColor = true;
            tvCategories.Appearance.FocusedCell.Options.UseForeColor = true;

            tvCategories.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;

            tvCategories.EndInit();
        }

        private void InitEditorAppearances()
        {
            _AppearanceButtonOriginal = treeLookUpEdit.Properties.Buttons[0].Appearance.Clone() as AppearanceObject;

            _AppearanceOriginal = treeLookUpEdit.Properties.Appearance.Clone() as AppearanceObject;
            _AppearanceFocusedOriginal = treeLookUpEdit.Properties.AppearanceFocused.Clone() as AppearanceObject;

            _AppearanceButtonError = treeLookUpEdit.Properties.Buttons[0].Appearance.Clone() as AppearanceObject;

            _AppearanceError = treeLookUpEdit.Properties.Appearance.Clone() as AppearanceObject;
            _AppearanceFocusedError = treeLookUpEdit.Properties.AppearanceFocused.Clone() as AppearanceObject;

            ButtonErrorBorderColor = _ButtonErrorBorderColorDefault;
            ButtonErrorBackColor = _ButtonErrorBackColorDefault;

            ErrorBorderColor = _ErrorBorderColorDefault;
            ErrorBackColor = _ErrorBackColorDefault;
            FocusedErrorBorderColor = _FocusedErrorBorderColorDefault;
            FocusedErrorBackColor = _FocusedErrorBackColorDefault;
        }

        private void InitTreeAppearances()
        {
            HotTrackedForeColor = _HotTrackedForeColorDefault;
            HotTrackedBackColor = _HotTrackedBackColorDefault;
        }

        private void SetAppearance(bool error)
        {
            SetAppearanceEdit(error);
            SetAppearanceButtons(error);
        }

        private void SetAppearanceEdit(bool? error = null)
        {
            if (error == null)
            {
                lock (_Messages)
                {
                    error = _Messages.Any();
                }
            }

            object aS = error.Value ? _AppearanceError : _AppearanceOriginal;
            object aD = treeLookUpEdit.Properties.Appearance;

            SetAppearanceProperties((AppearanceObject)aS, (AppearanceObject)aD);

            aS = error.Value ? _AppearanceFocusedError : _AppearanceFocusedOriginal;
            aD = treeLookUpEdit.Properties.AppearanceFocused;

            SetAppearanceProperties((AppearanceObject)aS, (AppearanceObject)aD);
        }

        private void SetAppearanceButtons(bool? error = null)
        {
            if (error == null)
            {
                lock (_Messages)
                {
                    error = _Messages.Any();
                }
            }

            object aS = error.Value ? _AppearanceButtonError : _AppearanceButtonOriginal;
            foreach (EditorButton EditorButton in treeLookUpEdit.Properties.Buttons)
            {
                object aD = EditorButton.Appearance;

                SetAppearanceProperties((AppearanceObject)aS, (AppearanceObject)aD);
            }
        }

        private void SetAppearanceProperties(AppearanceObject aS, AppearanceObject aD)
        {
            aD.BorderColor = aS.BorderColor;
            aD.BackColor = aS.BackColor;
        }

        #endregion

        #region Tree Drawing

        private TreeListNode hotTrackNode;

        private TreeListNode HotTrackNode
        {
            get { return hotTrackNode; }
            set
            {
                if (hotTrackNode != value)
                {
                    TreeListNode oldHotTrackNode = hotTrackNode;
                    hotTrackNode = value;
                    TreeList tlye = treeLookUpEdit.Properties.TreeList;

                    if (tlye.ActiveEditor != null)
                        tlye.PostEditor();

                    tlye.RefreshNode(oldHotTrackNode);
                    tlye.RefreshNode(hotTrackNode);
                }
            }
        }

        #endregion

        #region Init

        protected virtual void InitView(TreeList treeList)
        {
            treeList.AllowDrop = false;

            treeList.ExternalRepository = moduleIndex.SharedResources.RepositoryBaseEditTypes;

            treeList.KeyFieldName = "Id";

            treeList.LookAndFeel.Style = LookAndFeelStyle.UltraFlat;
            treeList.LookAndFeel.UseDefaultLookAndFeel = false;

            treeList.OptionsBehavior.AllowExpandOnDblClick = false;
            treeList.OptionsBehavior.Editable = false;
            treeList.OptionsBehavior.EnableFiltering = false;
            treeList.OptionsMenu.EnableColumnMenu = false;
            treeList.OptionsMenu.EnableFooterMenu = false;
            treeList.OptionsPrint.PrintHorzLines = false;
            treeList.OptionsPrint.PrintVertLines = false;
            treeList.OptionsView.ShowColumns = false;
            treeList.OptionsView.ShowFocusedFrame = false;
            treeList.OptionsView.ShowHorzLines = false;
            treeList.OptionsView.ShowIndicator = false;
            treeList.OptionsView.ShowVertLines = false;
            treeList.ParentFieldName = "Parent";
            treeList.SelectImageList = SelectImageList;

            treeList.KeyDown += TreeListOnKeyDown;

            treeList.OptionsBehavior.AutoPopulateColumns = false;

            treeList.OptionsView.AutoWidth = false;

            treeList.NodeCellStyle += TreeListOnNodeCellStyle;

            treeList.MouseMove += TreeListOnMouseMove;
            treeList.MouseLeave += TreeListOnMouseLeave;
            treeList.MouseClick += TreeListOnMouseClick;
            treeList.Click += TreeListOnClick;
            treeList.DoubleClick += TreeListOnDoubleClick;

            treeList.GetSelectImage += TreeListOnGetSelectImage;
            treeList.PreviewKeyDown += TreeListOnPreviewKeyDown;
        }

        #endregion

        #region Expand - Collapse

        public void ExpandUpToLevel(byte? level)
        {
            treeLookUpEdit.Properties.TreeList.BeginUpdate();
            try
            {
                if (level == null)
                {
                    treeLookUpEdit.Properties.TreeList.ExpandAll();
                    return;
                }
                treeLookUpEdit.Properties.TreeList.CollapseAll();
                Expand(treeLookUpEdit.Properties.TreeList.Nodes, level);
            }
            finally
            {
                treeLookUpEdit.Properties.TreeList.EndUpdate();
            }
        }

        private void Expand(TreeListNodes aNodes, byte? level)
        {
            if (level != null)
            {
                if (level == 0)
                {
                    return;
                }
                level -= 1;
            }
            foreach (TreeListNode node in aNodes)
            {
                node.Expanded = true;
                Expand(node.Nodes, level);
            }
        }

        private void Collapse(TreeListNodes aNodes)
        {
            foreach (TreeListNode node in aNodes)
            {
                node.Expanded = false;
                Collapse(node.Nodes);
            }
        }

        #endregion

        #region Events

        protected virtual void TreeListOnNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node == HotTrackNode)
            {
                e.Appearance.BackColor = HotTrackedBackColor;
                e.Appearance.ForeColor = HotTrackedForeColor;
            }
        }

        private void TreeListOnPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                _enterPressed = true;
            }
        }

        private void TreeListOnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            var info = ((TreeList) sender).CalcHitInfo(e.Location);
            HotTrackNode = info.HitInfoType == HitInfoType.Cell ? info.Node : null;
        }

        private void TreeListOnMouseLeave(object sender, EventArgs e)
        {
            HotTrackNode = null;
        }

        private void TreeListOnMouseClick(object sender, MouseEventArgs e)
        {
            OnMouseClick(sender, e);
        }

        protected virtual void OnMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                popupMenuTree.ShowPopup(Control.MousePosition);
            }
            else
            {
                _SingleClick = true;
            }
        }

        private void TreeListOnClick(object sender, EventArgs eventArgs)
        {
        }

        private void TreeListOnDoubleClick(object sender, EventArgs eventArgs)
        {
            _SingleClick = false;
            _DoubleClick = true;
        }

        #endregion

        #region TreeLookUpEdit Operation
        
        private void TreeLookUpEditQueryPopUp(object sender, CancelEventArgs e)
        {
            e.Cancel = CheckMessageIsError();
        }

        protected bool CheckMessageIsError()
        {
            lock (_Messages)
            {
                var allowDisplay = false;
                if (_Messages.Any())
                {
                    var allowDisplayMessage = _Messages.SingleOrDefault(m => m.Key == MessageIdListFatal).Value;
                    if (!String.IsNullOrWhiteSpace(allowDisplayMessage))
                    {
                        allowDisplay = true;
                    }
                    else
                    {
                        allowDisplayMessage = _Messages.SingleOrDefault(m => m.Key == MessageIdList).Value;
                    }

                    if (!String.IsNullOrWhiteSpace(allowDisplayMessage) && WarningsPermitted)
                    {
                        if (allowDisplay)
                        {
                            var additionalMessage = GetFatalAdditionalMessage();
                            if (!String.IsNullOrWhiteSpace(additionalMessage))
                            {
                                allowDisplayMessage += Environment.NewLine + Environment.NewLine + additionalMessage;
                            }
                        }

                        System.Windows.MessageBox.Show(
                                        allowDisplayMessage,
                                        Resources.CommonString_ErrorExclamation,
                                        System.Windows.MessageBoxButton.OK,
                                        System.Windows.MessageBoxImage.Error);
                        return allowDisplay;
                    }
                }
                return allowDisplay;
            }
        }

        protected virtual string GetFatalAdditionalMessage()
        {
            return String.Empty;
        }

        private bool WarningsPermitted
        {
            get
            {
                return PermsHelper.UserLevelAdmin;
            }
        }

        private bool _enterPressed;

        private void TreeLookUpEditOnPopup(object sender, EventArgs e)
        {
            _enterPressed = false;
            if (!_initialExpandDone)
            {
                _initialExpandDone = true;
                ExpandUpToLevel(InitialExpansionLevel);
            }
        }

        private bool _SingleClick;
        private bool _DoubleClick;

        private void TreeLookUpEditOnQueryCloseUp(object sender, CancelEventArgs cancelEventArgs)
        {
            _acceptSelection = true;
            if (_SingleClick)
            {
                _SingleClick = false;
                cancelEventArgs.Cancel = true;
            }
            else if (_DoubleClick)
            {
                var hi = TreeList.CalcHitInfo(TreeList.PointToClient(Control.MousePosition));
                if (hi.Node == null || !hi.Node.Focused)
                {
                    cancelEventArgs.Cancel = true;
                }
                _DoubleClick = false;
            }
            else
            {
                _acceptSelection = _enterPressed;
            }
        }

        private bool _acceptSelection;

        private void TreeLookUpEditCloseUp(object sender, CloseUpEventArgs e)
        {
            e.AcceptValue = _acceptSelection;
        }

        private void TreeLookUpEditCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            OnCustomDisplayText(sender, e);
        }

        protected virtual void OnCustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (StringUtils.IsNullOrEmpty(e.DisplayText) && !DataUtils.IsNull(PropertyUtils.GetValueSafe(() => e.Value)))
            {
                e.DisplayText = e.Value.ToString();
            }
        }

        #endregion

        #region Image events

        private void TreeListOnGetSelectImage(object sender, GetSelectImageEventArgs e)
        {
            OnGetSelectImage(sender, e);
        }

        protected virtual void OnGetSelectImage(object sender, GetSelectImageEventArgs e)
        {
        }

        #endregion

        #region Event - "Change SelectedId"

        private void TreeLookUpEditOnEditValueChanged(object sender, EventArgs e)
        {
            OnLookUpEditValueChanged(sender, e);
        }

        protected virtual void OnLookUpEditValueChanged(object sender, EventArgs e)
        {
            SelectedId = treeLookUpEdit.EditValue;

            if (!DataUtils.IsNull(SelectedId) && treeLookUpEdit.Properties.GetRowByKeyValue(SelectedId) == null)
            {
                var mess = ItemNotFoundMessage(SelectedId);
                if (!String.IsNullOrWhiteSpace(mess))
                {
                    AddMessage(MessageIdValue, mess);
                }
            }
            else
            {
                RemoveMessage(MessageIdValue);
            }

            SetTooltipMessages();
        }
        #endregion

        #region Context Menu events

        private void ctxMenu_ItemClick(object sender, ItemClickEventArgs e)
        {
            OnContextMenuItemClick(sender, e);
        }

        protected virtual void OnContextMenuItemClick(object sender, ItemClickEventArgs e)
        {
            if (e.Item == btnRefresh)
            {
                ReloadData();
            }
            else if (e.Item == btnExpandTree)
            {
                ExpandUpToLevel(null);
            }
            else if (e.Item == btnResetToDefaultState)
            {
                ExpandUpToLevel(InitialExpansionLevel);
            }
            else if (e.Item == btnCollapseTree)
            {
                ExpandUpToLevel(cInitialExpansionLevelDefault);
            }
            else if (e.Item == btnExpandChildren)
            {
                if (treeLookUpEdit.Properties.TreeList.FocusedNode != null)
                {
                    try
                    {
                        treeLookUpEdit.Properties.TreeList.BeginUpdate();
                        treeLookUpEdit.Properties.TreeList.FocusedNode.Expanded = true;
                        Expand(treeLookUpEdit.Properties.TreeList.FocusedNode.Nodes, null);
                    }
                    finally
                    {
                        treeLookUpEdit.Properties.TreeList.EndUpdate();
                    }
                }
            }
            else if (e.Item == btnCollapseChildren)
            {
                try
                {
                    treeLookUpEdit.Properties.TreeList.BeginUpdate();
                    Collapse(treeLookUpEdit.Properties.TreeList.FocusedNode?.Nodes);
                }
                finally
                {
                    treeLookUpEdit.Properties.TreeList.EndUpdate();
                }
            }
        }

        #endregion

        #endregion

        private void InitDataSource()
        {
            qxQuerySource.Connection = Tortadex.CentaurClient.CentaurProvider.Instance.CentaurConnection;
            qxQuerySource.ElementType = RelatedObjectType;
            qxQuerySource.QueryIdentifierFull = QueryIdentifierFull;
            treeLookUpEdit.Properties.DisplayMember = DisplayMember;

            try
            {
                treeLookUpEdit.Properties.BeginUpdate();
                treeLookUpEdit.Properties.DataSource = qxQuerySource;
            }
            finally
            {
                treeLookUpEdit.Properties.EndUpdate();
            }
        }

        #region Buttons

        [Category("Icarus Edit"), FieldEditConfigParam]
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
        private FieldConfigEditorButton _EditorButtons;

        private void ConfigureButtons()
        {
            treeLookUpEdit.Properties.Buttons[0].Visible = _EditorButtons.Has(FieldConfigEditorButton.Popup);
            treeLookUpEdit.Properties.Buttons[1].Visible = _EditorButtons.Has(FieldConfigEditorButton.Form);
        }
        #endregion

        [Category("Icarus")]
        public override TypeCode EditTypeCode => TypeCode.Object;

        protected object SelectedId { get; set; } = DBNull.Value;

        private void SelectNode(Guid aEwPlCategoryId)
        {
            TreeListNode treeListNode = treeLookUpEdit.Properties.TreeList.FindNodeByKeyID(aEwPlCategoryId);
            if (treeListNode != null)
            {
                treeLookUpEdit.Properties.TreeList.FocusedNode = treeListNode;
            }
        }

        #region Event Handlers
        
        private void TreeListOnKeyDown(object sender, KeyEventArgs e)
        {
            switch (HotKeyUtils.GetHotKey(e))
            {
                case HotKey.F5:
                    {
                        ReloadData();
                        break;
                    }
            }
        }

        private void ReloadData()
        {
            treeListViewState.SaveState();
            treeLookUpEdit.Properties.TreeList.BeginUpdate();
            try
            {
                qxQuerySource.Reload();
                AfterReload();
            }
            finally
            {
                treeLookUpEdit.Properties.TreeList.EndUpdate();
                treeListViewState.LoadState();
            }
        }

        protected virtual void AfterReload()
        {
        }

        #endregion

        #region DoUpdateSizes, Create Columns

        private void CreateColumnsPrivate(TreeList treeList)
        {
            treeList.ForceInitialize();
            CreateColumns(treeList);
        }

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, treeLookUpEdit);
        }

        #endregion

        #region EditValue

        public string KeyFieldName
        {
            get { return TreeList.KeyFieldName; }
            set { TreeList.KeyFieldName = value; }
        }

        public ImageList SelectImageList { get; set; }

        public byte? InitialExpansionLevel { get; set; }

        protected EwObjectIdentifier ConvertToEwObject(object value)
        {
            if (DataUtils.IsNull(value))
            {
                return null;
            }
            var o = value;
            if (o is EwObjectIdentifier)
            {
                return (EwObjectIdentifier) o;
            }
            if (o is string)
            {
                Guid guid;
                if (Guid.TryParse((string) o, out guid))
                {
                    o = guid;
                }
                else
                {
                    int intValue;
                    if (int.TryParse((string)o, out intValue))
                    {
                        o = intValue;
                    }
                    else
                    {
                        // Allow to be used as a well known eoid: "TavLayers.everyone"
                        EwObjectIdentifier eoid;
                        try
                        {
                            eoid = new EwObjectIdentifier((string)o);
                        }
                        catch
                        {
                            eoid = new EwObjectIdentifier(RelatedObjectTypePrefix, (string) o);
                        }

                        o = eoid;
                    }
                }
            }

            if (o is Guid)
            {
                o = new EwObjectIdentifier(RelatedObjectTypePrefix, (Guid) o);
            }
            else if (o is int)
            {
                o = new EwObjectIdentifier(RelatedObjectTypePrefix, (int) o);
            }
            else if (!(o is EwObjectIdentifier))
            {
                o = null;
            }

            return (EwObjectIdentifier)o;
        }

        [Bindable(true)]
        public override object EditValue
        {
            get
            {
                var selectedId = ConvertToEwObject(SelectedId);
                return (object)selectedId ?? DBNull.Value;
            }
            set
            {
                var newEditValue = value;
                if (SelectedId != newEditValue)
                {
                    SelectedId = newEditValue;
                    DoEditValueChanged();
                }
            }
        }

        public override bool ReadOnly
        {
            get { return treeLookUpEdit.Properties.ReadOnly; }
            set
            {
                treeLookUpEdit.Properties.ReadOnly = value;
                treeLookUpEdit.Properties.Buttons[0].Enabled = !treeLookUpEdit.Properties.ReadOnly;
                treeLookUpEdit.Properties.Buttons[1].Enabled = !treeLookUpEdit.Properties.ReadOnly;
                treeLookUpEdit.Properties.Buttons[2].Enabled = !treeLookUpEdit.Properties.ReadOnly;
            }
        }

        public override bool Nullable
        {
            get
            {
                return _Nullable;
            }
            set
            {
                _Nullable = value;
                treeLookUpEdit.Properties.AllowNullInput = Nullable ? DefaultBoolean.True : DefaultBoolean.False;
                treeLookUpEdit.Properties.Buttons[2].Visible = Nullable;
            }
        }
        private bool _Nullable;

        #endregion

        #region Text Variables

        protected virtual string ContextMenuExpandTreeCaption => _ResourceManager.GetString("btnExpandTree.Caption");
        protected virtual string ContextMenuCollapseTreeCaption => _ResourceManager.GetString("btnCollapseTree.Caption");
        protected virtual string ContextMenuResetToDefaultStateCaption => _ResourceManager.GetString("btnResetToDefaultState.Caption");
        protected virtual string ContextMenuExpandChildrenCaption => _ResourceManager.GetString("btnExpandChildren.Caption");
        protected virtual string ContextMenuCollapseChildrenCaption => _ResourceManager.GetString("btnCollapseChildren.Caption");

        #endregion

        #region Appearances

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
        private Color _ButtonErrorBorderColor;
        private readonly Color _ButtonErrorBorderColorDefault = Color.DarkSalmon;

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
        private Color _ButtonErrorBackColor;
        private readonly Color _ButtonErrorBackColorDefault = Color.LightSalmon;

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
        private Color _ErrorBorderColor;
        private readonly Color _ErrorBorderColorDefault = Color.LightSalmon;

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
        private Color _ErrorBackColor;
        private readonly Color _ErrorBackColorDefault = Color.FromArgb(0xFF, 0xD8, 0xC9);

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
        private Color _FocusedErrorBorderColor;
        private readonly Color _FocusedErrorBorderColorDefault = Color.LightSalmon;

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
        private Color _FocusedErrorBackColor;
        private readonly Color _FocusedErrorBackColorDefault = Color.FromArgb(0xFF, 0xD8, 0xC9);

        [DefaultValue(typeof(Color), "Black")]
        public Color HotTrackedForeColor { get; set; }

        private readonly Color _HotTrackedForeColorDefault = Color.Black;

        [DefaultValue(typeof(Color), "135, 206, 250")]
        public Color HotTrackedBackColor { get; set; }

        private readonly Color _HotTrackedBackColorDefault = Color.FromArgb(0x87, 0xCE, 0xFA);

        #endregion

        #region TreeLookUpEdit

        private void TreeLookUpEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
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

        protected virtual void HandleSelectItemFromList()
        {
            System.Windows.Forms.MessageBox.Show("Not supported ...");
        }

        private void TreeLookUpEdit_Properties_CloseUp(object sender, CloseUpEventArgs e)
        {
            if (TortadexApplication.DesignMode)
            {
                return;
            }

            var popupControl = ((IPopupControl) sender).PopupWindow;
            if (popupControl != null)
            {
                WriteLayout(popupControl);
            }
        }

        #endregion

        protected override void EditInit()
        {
            base.EditInit();

            InitDataSource();

            InitEditControls();
        }

        private void InitEditControls()
        {
            base.EditInit();

            CreateColumnsPrivate(treeLookUpEdit.Properties.TreeList);

            ReadLayout();
        }

        protected void ReadLayout()
        {
            var layoutSubTree = new StateSubTreeReadWrite(this, StateKey);
            var widthPopup = layoutSubTree.ReadInt("popup_size", "width");
            var heightPopup = layoutSubTree.ReadInt("popup_size", "height", treeLookUpEdit.Properties.PopupFormSize.Height);

            if (widthPopup == 0)
            {
                widthPopup = Zenrilin.Windows.Forms.DevExpress.DevExpressHelper.CalculatePopupWidth(treeLookUpEdit.Properties.TreeList.Columns);
            }
            treeLookUpEdit.Properties.PopupFormSize = new Size(widthPopup, heightPopup);
        }

        private void WriteLayout(Control popupWindow)
        {
            var popupSize = Zenrilin.Windows.Forms.DevExpress.DevExpressHelper.GetPopupSize(treeLookUpEdit, popupWindow.Size);

            var layoutSubTree = new StateSubTreeReadWrite(this, StateKey);
            layoutSubTree.Write("popup_size", "width", popupSize.Width);
            layoutSubTree.Write("popup_size", "height", popupSize.Height);
            layoutSubTree.Flush();

            treeLookUpEdit.Properties.PopupFormSize = popupSize;
        }

        #region Nullable

        protected void SetLookUpEditValue(Object o)
        {
            treeLookUpEdit.EditValue = o;
        }

        protected override void DoEditValueChanged()
        {
            base.DoEditValueChanged();

            object o = SelectedId;

            if (o is DBNull)
            {
                o = null;
            }
            else if (o is EwObjectIdentifier)
            {
                o = GetValueOnEditValueChanged((EwObjectIdentifier) o);
            }
            treeLookUpEdit.EditValue = o;
        }
        #endregion

        #region StateKey

        protected string StateKey { get; set; } = "lookup_grid_combo";

        #endregion

        #region AutoInit

        [DefaultValue(true), Category("Icarus")]
        public bool AutoInit
        {
            get { return _AutoInit; }
            set { _AutoInit = value; }
        }
        private bool _AutoInit = true;

        protected override bool IsAutoInitEnabled => AutoInit;

        #endregion

        #region ISupportInitialize

        void ISupportInitialize.BeginInit()
        {
            BeginInit();
        }

        void ISupportInitialize.EndInit()
        {
            EndInit();
        }

        #endregion

        #region Variables

        private readonly ComponentResourceManager _ResourceManager = new ComponentResourceManager(typeof(FieldEditSelectObjectRelatedLookUpTree));

        private bool _initialExpandDone;

        private System.ComponentModel.IContainer components;
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FieldEditSelectObjectRelatedLookUpTree));
            this.qxQuerySource = new Centaur.Client.Qx.XtraGrid.QxQueryServerModeSource();
            this.treeLookUpEdit = new DevExpress.XtraEditors.TreeListLookUpEdit();
            this.moduleIndex = new EasyWeb.Client.ModuleIndex();
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.btnRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.btnExpandTree = new DevExpress.XtraBars.BarButtonItem();
            this.btnCollapseTree = new DevExpress.XtraBars.BarButtonItem();
            this.btnExpandChildren = new DevExpress.XtraBars.BarButtonItem();
            this.btnCollapseChildren = new DevExpress.XtraBars.BarButtonItem();
            this.btnResetToDefaultState = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenuTree = new DevExpress.XtraBars.PopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.qxQuerySource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTree)).BeginInit();
            this.SuspendLayout();
            // 
            // treeLookUpEdit
            // 
            resources.ApplyResources(this.treeLookUpEdit, "treeLookUpEdit");
            this.treeLookUpEdit.Name = "treeLookUpEdit";
            this.treeLookUpEdit.Properties.AccessibleDescription = resources.GetString("treeLookUpEdit.Properties.AccessibleDescription");
            this.treeLookUpEdit.Properties.AccessibleName = resources.GetString("treeLookUpEdit.Properties.AccessibleName");
            this.treeLookUpEdit.Properties.AllowSelectOnHover = false;
            this.treeLookUpEdit.Properties.AutoHeight = ((bool)(resources.GetObject("treeLookUpEdit.Properties.AutoHeight")));
            this.treeLookUpEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            this.treeLookUpEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.treeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("treeLookUpEdit.Properties.Buttons")))),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("treeLookUpEdit.Properties.Buttons1"))))});
            this.treeLookUpEdit.Properties.NullText = resources.GetString("treeLookUpEdit.Properties.NullText");
            this.treeLookUpEdit.Properties.NullValuePrompt = resources.GetString("treeLookUpEdit.Properties.NullValuePrompt");
            this.treeLookUpEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("treeLookUpEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.treeLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(770, 0);
            this.treeLookUpEdit.Properties.ValueMember = "Id";
            this.treeLookUpEdit.Properties.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.TreeLookUpEdit_Properties_CloseUp);
            this.treeLookUpEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.TreeLookUpEdit_Properties_ButtonClick);
            this.treeLookUpEdit.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.TreeLookUpEditOnQueryCloseUp);
            this.treeLookUpEdit.Popup += new System.EventHandler(this.TreeLookUpEditOnPopup);
            this.treeLookUpEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.TreeLookUpEditQueryPopUp);
            this.treeLookUpEdit.CloseUp += new DevExpress.XtraEditors.Controls.CloseUpEventHandler(this.TreeLookUpEditCloseUp);
            this.treeLookUpEdit.EditValueChanged += new System.EventHandler(this.TreeLookUpEditOnEditValueChanged);
            this.treeLookUpEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.TreeLookUpEditCustomDisplayText);
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRefresh,
            this.btnExpandTree,
            this.btnCollapseTree,
            this.btnExpandChildren,
            this.btnCollapseChildren,
            this.btnResetToDefaultState});
            this.barManager.MaxItemId = 28;
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlTop.Appearance.FontSizeDelta")));
            this.barDockControlTop.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlTop.Appearance.FontStyleDelta")));
            this.barDockControlTop.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlTop.Appearance.GradientMode")));
            this.barDockControlTop.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlTop.Appearance.Image")));
            this.barDockControlTop.CausesValidation = false;
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlBottom.Appearance.FontSizeDelta")));
            this.barDockControlBottom.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlBottom.Appearance.FontStyleDelta")));
            this.barDockControlBottom.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlBottom.Appearance.GradientMode")));
            this.barDockControlBottom.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlBottom.Appearance.Image")));
            this.barDockControlBottom.CausesValidation = false;
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlLeft.Appearance.FontSizeDelta")));
            this.barDockControlLeft.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlLeft.Appearance.FontStyleDelta")));
            this.barDockControlLeft.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlLeft.Appearance.GradientMode")));
            this.barDockControlLeft.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlLeft.Appearance.Image")));
            this.barDockControlLeft.CausesValidation = false;
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControlRight.Appearance.FontSizeDelta")));
            this.barDockControlRight.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControlRight.Appearance.FontStyleDelta")));
            this.barDockControlRight.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControlRight.Appearance.GradientMode")));
            this.barDockControlRight.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControlRight.Appearance.Image")));
            this.barDockControlRight.CausesValidation = false;
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Id = 2;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctxMenu_ItemClick);
            // 
            // btnExpandTree
            // 
            resources.ApplyResources(this.btnExpandTree, "btnExpandTree");
            this.btnExpandTree.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExpandTree.Glyph")));
            this.btnExpandTree.Id = 21;
            this.btnExpandTree.Name = "btnExpandTree";
            this.btnExpandTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctxMenu_ItemClick);
            // 
            // btnCollapseTree
            // 
            resources.ApplyResources(this.btnCollapseTree, "btnCollapseTree");
            this.btnCollapseTree.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCollapseTree.Glyph")));
            this.btnCollapseTree.Id = 22;
            this.btnCollapseTree.Name = "btnCollapseTree";
            this.btnCollapseTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctxMenu_ItemClick);
            // 
            // btnExpandChildren
            // 
            resources.ApplyResources(this.btnExpandChildren, "btnExpandChildren");
            this.btnExpandChildren.Glyph = ((System.Drawing.Image)(resources.GetObject("btnExpandChildren.Glyph")));
            this.btnExpandChildren.Id = 25;
            this.btnExpandChildren.Name = "btnExpandChildren";
            this.btnExpandChildren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctxMenu_ItemClick);
            // 
            // btnCollapseChildren
            // 
            resources.ApplyResources(this.btnCollapseChildren, "btnCollapseChildren");
            this.btnCollapseChildren.Glyph = ((System.Drawing.Image)(resources.GetObject("btnCollapseChildren.Glyph")));
            this.btnCollapseChildren.Id = 26;
            this.btnCollapseChildren.Name = "btnCollapseChildren";
            this.btnCollapseChildren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctxMenu_ItemClick);
            // 
            // btnResetToDefaultState
            // 
            resources.ApplyResources(this.btnResetToDefaultState, "btnResetToDefaultState");
            this.btnResetToDefaultState.Glyph = ((System.Drawing.Image)(resources.GetObject("btnResetToDefaultState.Glyph")));
            this.btnResetToDefaultState.Id = 27;
            this.btnResetToDefaultState.Name = "btnResetToDefaultState";
            this.btnResetToDefaultState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ctxMenu_ItemClick);
            // 
            // popupMenuTree
            // 
            this.popupMenuTree.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpandTree, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCollapseTree),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnResetToDefaultState, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnExpandChildren, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCollapseChildren),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRefresh, true)});
            this.popupMenuTree.Manager = this.barManager;
            this.popupMenuTree.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuTree.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
            this.popupMenuTree.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuTree.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
            this.popupMenuTree.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuTree.MenuAppearance.HeaderItemAppearance.GradientMode")));
            this.popupMenuTree.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuTree.MenuAppearance.HeaderItemAppearance.Image")));
            this.popupMenuTree.Name = "popupMenuTree";
            this.popupMenuTree.Popup += new System.EventHandler(this.popupMenuTree_Popup);
            this.popupMenuTree.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuTree_BeforePopup);
            // 
            // FieldEditSelectObjectRelatedLookUpTree
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.treeLookUpEdit);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FieldEditSelectObjectRelatedLookUpTree";
            ((System.ComponentModel.ISupportInitialize)(this.qxQuerySource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTree)).EndInit();
            this.ResumeLayout(false);

        }

        private Centaur.Client.Qx.XtraGrid.QxQueryServerModeSource qxQuerySource;
        private TreeListLookUpEdit treeLookUpEdit;
        private ModuleIndex moduleIndex;
        private BarButtonItem btnRefresh;
        private BarButtonItem btnExpandTree;
        private BarButtonItem btnCollapseTree;
        private PopupMenu popupMenuTree;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private BarDockControl barDockControlRight;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlTop;
        private BarButtonItem btnExpandChildren;
        private BarButtonItem btnCollapseChildren;
        private BarButtonItem btnResetToDefaultState;

        #endregion
    }
}
