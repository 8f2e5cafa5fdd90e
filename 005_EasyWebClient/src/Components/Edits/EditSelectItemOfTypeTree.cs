/*
 * A WinForms field editor that lets the user pick one item from a typed item tree shown in a
 * drop-down popup, and holds the choice as a nullable Guid. Outside design mode, LoadData fills
 * the tree from a singleton data source, using Root and ItemTypes as context parameters. Tree
 * selection, the Delete button and tree keys all feed SelectedValue, which normalizes the value,
 * writes the display text into the popup edit, syncs the tree and raises SelectedValueChanged. The
 * text change in the popup edit then raises MemberDataChanged. The popup's size is restored from
 * per-control state when it opens, and saved on close-up only if the user resized it.
 */
using DevExpress.Utils;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using Hyperion.WinFormsCross;
using Hyperion.WinFormsImpl.Controls;
using Tortadex.Application;
using Tortadex.Application.StateStorage;
using Tortadex.SharedItems.FieldEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Windows.Forms.Html;

namespace EasyWeb.Client.Components.Edits
{
    public class EditSelectItemOfTypeTree : FieldEditBase, ISupportInitialize, IItemComplexDataMember
    {

        public EditSelectItemOfTypeTree() : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the tree it initializes is created there.
            this.InitializeCustom();
            CaptionControlAutoCreate = true;
            CaptionDefault = (string)this.Lang_CaptionDefault;
        }

        protected override void UpdateSizes()
        {
            FieldEditHelper.ArrangeLayoutCaptionEditFullSize(this, this.popupEdit);
        }

        private void InitializeCustom()
        {
            projectTreeTyped.InitTree();
        }

        #region FieldEdit methods, properties...

        /// <summary>
        /// Reported as String because EditValue exchanges the selection as prefixed text, not as a
        /// Guid.
        /// </summary>
        public override TypeCode EditTypeCode {get{return TypeCode.String;}}

        [Bindable(true)]
        public override object EditValue
        {
            get
            {
                // A null selection converts to an empty string, so the getter yields null; a
                // selected id yields "ewi:" followed by the Guid text.
                var result = Convert.ToString(SelectedValue);
                return (string.IsNullOrEmpty(result)) ? null : "ewi:" + result;
            }
            set
            {
                // Convert.ToString turns null into an empty string, so null and "" both end with
                // no selection.
                var strVal = Convert.ToString(value);
                if (string.IsNullOrEmpty(strVal))
                {
                    SelectedValue = null;
                }
                try
                {
                    // The prefix is four characters, so Substring(4) leaves only the Guid text,
                    // e.g. "ewi:" + g gives back g. Text without the prefix is parsed as a bare
                    // Guid.
                    if (strVal.StartsWith("ewi:"))
                    {
                        SelectedValue = new Guid(strVal.Substring(4));
                    }
                    else
                    {
                        SelectedValue = new Guid(strVal);
                    }
                }
                catch (Exception E)
                {
                    // Any text that does not parse as a Guid, prefixed or not, clears the
                    // selection instead of throwing.
                    SelectedValue = null;
                }
            }
        }

        #endregion

        #region TypeEdit element methods, properties.... (oldTypeSelect functionality)

        private Guid? _Root;

        [Category("WelvaVan")]
        [FieldEditConfigParam]
        public Guid? Root
        {
            get { return _Root; }
            // Kept locally as well as on the tree because PrepareContextParams sends the local
            // copy to the data source.
            set { projectTreeTyped.Root = _Root = value; }
        }

        private string _ItemTypes = string.Empty;

        [Category("WelvaVan")]
        [FieldEditConfigParam]
        public string ItemTypes
        {
            get { return _ItemTypes; }
            // Stored locally for the same reason as Root; it is sent under the key "ItemType", not
            // "ItemTypes".
            set { projectTreeTyped.ItemTypes = _ItemTypes = value; }
        }

        [Category("WelvaVan")]
        [DefaultValue(0)]
        [FieldEditConfigParam]
        public int InitialExpansionLevel { get { return projectTreeTyped.InitialExpansionLevel; } set { projectTreeTyped.InitialExpansionLevel = value; } }

        bool _AutoInit = true;

        [Category("Icarus")]
        [DefaultValue(true)]
        public bool AutoInit { get { return _AutoInit; } set { _AutoInit = value; } }

        protected override bool IsAutoInitEnabled
        {
            // Lets the AutoInit property decide whether the base class runs automatic
            // initialization such as EditInit.
            get { return AutoInit; }
        }

        #region technical nastaveni

        /// <summary>
        /// Explicit implementations that only forward to the base BeginInit and EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit()
        {
            base.BeginInit();
        }
        void ISupportInitialize.EndInit()
        {
            base.EndInit();
        }

        #endregion

        public event PrepareContextParamsHandler OnPrepareContextParams;

        protected virtual NamedParams PrepareContextParams(NamedParams contextParams)
        {
            // A null argument gets a fresh parameter set; otherwise the caller's set is extended
            // in place and returned.
            NamedParams result = contextParams ?? new NamedParams();

            result.Add("Root", _Root);
            result.Add("ItemType", _ItemTypes);

            // Subscribers are raised after Root and ItemType are added, so they receive these
            // entries in the wrapped parameter set.
            PrepareContextParamsHandler eh = OnPrepareContextParams;
            if (eh != null)
            {
                PrepareContextParamsEventArgs eArgs = new PrepareContextParamsEventArgs(result);
                eh(this, eArgs);
            }
            return result;
        }

        public virtual void ReloadAfterContextChange()
        {
            DataReload();
        }

        protected override void EditInit()
        {
            base.EditInit();
            // Data is loaded once the base initialization has run. Within this class LoadData is
            // called only without arguments, so it always starts with fresh parameters and no
            // forced reload.
            LoadData();
        }

        private void DataReload()
        {
            LoadData();
        }

        protected virtual void LoadData(NamedParams contextParams = null, bool aForceReload = false)
        {
            if ((!TortadexApplication.DesignMode))
            {
                contextParams = PrepareContextParams(contextParams);
                // The returned table must have "Id" (Guid), "Name" and "ItemType" columns, because
                // GetRowDisplayNameForId and the image loop below read them by name.
                System.Data.DataTable dataTab = HyperDataCrossHelper.GetDataFromSingletonDataSourceToDataTable("ew_system:EwSysItemSelectData", contextParams, aForceReload);
                string imgIndexCol = projectTreeTyped.ImageIndexFieldName != null ? projectTreeTyped.ImageIndexFieldName.Trim() : "";
                // Image indexes are filled only when the tree names an image column and the table
                // actually has it; each row's index comes from its ItemType value.
                if ((imgIndexCol.Length > 0) && dataTab.Columns.Contains(imgIndexCol))
                {
                    foreach (System.Data.DataRow row in dataTab.Rows)
                    {
                        row[imgIndexCol] = Project.Instance.ItemTypes.GetImageIndex(row["ItemType"].ToString());
                    }
                }
                projectTreeTyped.DataSource = dataTab;
            }
        }
        
        private void SetSelectedValue()
        {
            Guid? selectedGuid = projectTreeTyped.SelectedNodeGuid;
            // A tree event that leaves no node Guid changes nothing and keeps the popup open.
            if (selectedGuid.HasValue)
            {
                SelectedValue = selectedGuid;
                popupEdit.ClosePopup();
            }
        }

        private void SelectNull()
        {
            SelectedValue = null;
            popupEdit.ClosePopup();
        }

        private void sel_Select_Load(object sender, EventArgs e)
        {
            if (!TortadexApplication.DesignMode)
            {
                // Also subscribed in popupEdit_QueryPopUp on every opening.
                popupEdit.CloseUp += popupEdit_CloseUp;
                popupEdit.Popup += popupEdit_Popup;
            }
        }

        private void popupEdit_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                popupEdit.CloseUp += popupEdit_CloseUp;
                popupEdit.Popup += popupEdit_Popup;
                if (!TortadexApplication.DesignMode)
                {
                    // Je ulozena velikost z predesle editace?
                    StateSubTreeReadWrite state = new StateSubTreeReadWrite(this);
                    // Saved width 0 means nothing was stored, so the width is computed from the
                    // tree columns. A missing height falls back to the current popup height.
                    int popupWidth = state.ReadInt("popup_size", "width", 0);
                    int popupHeight = state.ReadInt("popup_size", "height", popupEdit.Properties.PopupFormSize.Height);
                    if (popupWidth == 0)
                    {
                        popupWidth = DevExpressHelper.CalculatePopupWidth(projectTreeTyped.Columns);
                    }
                    // Applied before the popup opens, so the stored size takes effect on this
                    // opening.
                    popupEdit.Properties.PopupFormSize = new System.Drawing.Size(popupWidth, popupHeight);
                }
            }
            catch(Exception E)
            {
            }
        }

        private void popupEdit_Popup(object sender, EventArgs e)
        {
            FocusToValue();
            // Cleared after the popup is shown, so only resizes made while it is open cause the
            // size to be saved at close-up.
            _ContainerResized = false;
        }

        [Description("Raised when the SelectedId changes")]
        public event EventHandler SelectedValueChanged;

        protected virtual void DoValueChanged(EventArgs e)
        {
            if (SelectedValueChanged != null)
            {
                SelectedValueChanged(this, e);
            }
        }

        private Guid? _SelectedValue;

        [Category("WelvaVan")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return _SelectedValue;  }
            set
            {
                Guid? newValue = null;
                try
                {
                    // Unboxing works only for a Guid or Guid? value; anything else, including Guid
                    // text, lands in the catch and counts as no selection.
                    newValue = (Guid?)value;
                }
                catch
                {
                }
                // Guid.Empty is treated the same as null, so both show the not-selected text.
                if (newValue == Guid.Empty)
                {
                    newValue = null;
                }
                // Setting the current value again does nothing: the text, the tree and the change
                // event stay untouched.
                if (_SelectedValue != newValue)
                {
                    _SelectedValue = newValue;
                    if (_SelectedValue == null)
                    {
                        popupEdit.EditValue = Lang_NotSelected;
                    }
                    else
                    {
                        bool found;
                        // The name is looked up in the data already loaded into the tree. An id
                        // not in that table shows the localized unknown text instead.
                        string displayName = GetRowDisplayNameForId(_SelectedValue, out found); 
                        if (found)
                        {
                            popupEdit.EditValue = displayName;
                        }
                        else
                        {
                            popupEdit.EditValue = Lang_Unknown;
                        }
                    }
                    // The tree is synced after the text is set, and SelectedValueChanged fires
                    // only after the display and the tree are updated.
                    projectTreeTyped.SelectedNodeGuid = newValue;
                    DoValueChanged(EventArgs.Empty);
                }
            }
        }

        [Category("WelvaVan")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Guid? SelectedGuid
        {
            // Typed view of the same field; setting it goes through SelectedValue, with its
            // Guid.Empty normalization.
            get { return _SelectedValue; }
            set { this.SelectedValue = value; }
        }

        [Browsable(false)]
        public string SelectedDisplay
        {
            // Returns the popup edit's text: the item name, or the localized not-selected or
            // unknown text.
            get { return Convert.ToString(popupEdit.EditValue); }
        }

        [Category("WelvaVan")]
        public event MemberDataChangedHandler MemberDataChanged;

        protected void DoMemberDataChanged()
        {
            if (MemberDataChanged != null)
            {
                MemberDataChanged(this);
            }
        }

        private bool _Nullable = true;

        [Category("WelvaVan")]
        [DefaultValue(true)]
        public override bool Nullable
        {
            get { return _Nullable; }
            set
            {
                _Nullable = value;
                // The Delete button is toggled only when the control is not sited, so a design
                // surface keeps its buttons as configured. The Delete key in
                // projectTreeTyped_KeyDown also checks Nullable.
                if (this.Site == null)
                {
                    var but = popupEdit.Properties.Buttons.OfType<EditorButton>().SingleOrDefault(it => it.Kind == ButtonPredefines.Delete);
                    if (but != null)
                    {
                        but.Visible = _Nullable;
                    }
                }
            }
        }

        public DevExpress.XtraEditors.Controls.EditorButtonCollection Buttons { get { return popupEdit.Properties.Buttons; } }

        public DevExpress.Utils.AppearanceObject Appearance { get { return popupEdit.Properties.Appearance;  } }
        public DevExpress.Utils.AppearanceObject AppearanceFocused { get { return popupEdit.Properties.AppearanceFocused; } }

        #endregion
        #region helper methods

        private string GetRowDisplayNameForId(Guid? aSelectedGuid, out bool aFound)
        {
            string result = string.Empty;
            aFound = false;
            if (aSelectedGuid.HasValue)
            {
                // Linear scan of the tree's table comparing each row's "Id" with the Guid; the
                // first match gives "Name". With no table or no match, the result is an empty
                // string and aFound is false.
                System.Data.DataTable dt = projectTreeTyped.DataSource as System.Data.DataTable;
                if (dt!=null)
                {
                    foreach (System.Data.DataRow dr in dt.Rows)
                    {
                        if ((Guid)dr["Id"] == aSelectedGuid)
                        {
                            result = dr["Name"].ToString();
                            aFound = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        private void projectTreeTyped_KeyDown(object sender, KeyEventArgs e)
        {
            // Return takes the focused tree node as the selection and closes the popup.
            if (e.KeyCode == Keys.Return)
            {
                SetSelectedValue();
            }
            // Backspace clears even when Nullable is false; Delete clears only when Nullable is
            // true.
            if ((e.KeyCode == Keys.Back) || ((e.KeyCode == Keys.Delete) && Nullable))
            {
                SelectNull();
            }
            if (HotKeyUtils.GetHotKey(e) == HotKey.refreshGui)
            {
                DataReload();
            }
        }

        /// <summary>
        /// Set by popupContainer_Resize and cleared by popupEdit_Popup, so it is true only after a
        /// resize during the current opening.
        /// </summary>
        private bool _ContainerResized;

        private void popupEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            // Rozmery si vypamatujeme jen v runtime modu a pokud se zresizoval kontejner popovu.
            if (_ContainerResized && ComponentUtils.ComponentInRuntimeMode(this))
            {
                // Ulozim velikost pro priste
                Control popupWin = ((IPopupControl)sender).PopupWindow;
                if (popupWin != null)
                {
                    // Passes the popup window's size through DevExpressHelper.GetPopupSize and
                    // stores the result under "popup_size", which popupEdit_QueryPopUp reads on
                    // the next opening.
                    Size realPopupSize = DevExpressHelper.GetPopupSize(popupEdit, popupWin.Size);
                    StateSubTreeReadWrite state = new StateSubTreeReadWrite(this);
                    state.Write("popup_size", "width", realPopupSize.Width);
                    state.Write("popup_size", "height", realPopupSize.Height);
                    state.Flush();
                }
            }
        }

        #endregion
        #region pomocne a bordelove metody?

        private void FocusToValue()
        {
            // Moves the tree's selection to the current value each time the popup opens, so a node
            // the user browsed to without choosing it is not kept.
            projectTreeTyped.SelectedNodeGuid = _SelectedValue;
        }

        #endregion

        #region IItemComplexDataMember Members

        string _PropertyPath = string.Empty;

        [Category("WelvaVan Data")]
        public string PropertyPath
        {
            get { return _PropertyPath;}
            set { _PropertyPath = value; }
        }

        /// <summary>
        /// Nothing is written when PropertyPath is empty. A null selection is stored as an empty
        /// string and an id as plain Guid text, without the "ewi:" prefix that EditValue uses.
        /// </summary>
        public void SaveToComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
        {
            if (PropertyPath != string.Empty)
            {
                complexData.Properties[PropertyPath] = Convert.ToString(SelectedValue);
            }    
        }

        public void LoadFromComplexData(EasyWeb.Interfaces.ItemComplexData complexData)
        {
            if (PropertyPath != string.Empty)
            {
                // Whitespace-only text clears the selection. Other text is parsed with the Guid
                // constructor, which throws on malformed input, unlike the EditValue setter.
                string nodeValue = complexData.Properties[PropertyPath];
                if (nodeValue.Trim() != string.Empty)
                    SelectedValue = new Guid(nodeValue);
                else
                    SelectedValue = null;
            }
        }

        public bool ComplexDataRecurseControls
        {
            // False tells complex-data processing not to descend into this control's children.
            get { return false; }
        }

        #endregion

        #region WelvaVan stuff

        public void SetLangContext(string aLangContext)
        {
            // Nic nemam
        }

        #endregion

        private void popupEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Fires whenever the shown text changes, which SelectedValue triggers on every real
            // change of selection.
            DoMemberDataChanged();
        }

        private void popupEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Delete)
            {
                SelectNull();
            }
        }

        private void projectTreeTyped_ProjectTreeSelectionChanged(object sender, EventArgs e)
        {
            // A selection change in the tree commits at once and closes the popup, like pressing
            // Return.
            SetSelectedValue();
        }

        private void popupContainer_Resize(object sender, EventArgs e)
        {
            _ContainerResized = true;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private ModuleIndex moduleIndex;
        private DevExpress.XtraEditors.PopupContainerEdit popupEdit;
        private DevExpress.XtraEditors.PopupContainerControl popupContainer;
        /// <summary>
        /// Holds the loaded table and its own node selection; SelectedValue and FocusToValue keep
        /// that selection in step with the stored Guid.
        /// </summary>
        private ProjectTreeTyped projectTreeTyped;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_NotSelected;
        private LocalizableString Lang_Unknown;
        private LocalizableString Lang_CaptionDefault;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the popup edit with two resource-defined buttons, a Space close-up key and
        /// projectTreeTyped inside popupContainer. Its single column shows the "Name" field. It
        /// wires all the event handlers above and registers the three localizable texts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSelectItemOfTypeTree));
            this.popupEdit = new DevExpress.XtraEditors.PopupContainerEdit();
            this.popupContainer = new DevExpress.XtraEditors.PopupContainerControl();
            this.projectTreeTyped = new ProjectTreeTyped();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.moduleIndex = new ModuleIndex();
            this.localizable = new LocalizableStringsControl();
            this.Lang_NotSelected = new LocalizableString();
            this.Lang_Unknown = new LocalizableString();
            this.Lang_CaptionDefault = new LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).BeginInit();
            this.popupContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectTreeTyped)).BeginInit();
            this.SuspendLayout();

            resources.ApplyResources(this.popupEdit, "popupEdit");
            this.popupEdit.Name = "popupEdit";
            this.popupEdit.Properties.BorderStyle = BorderStyles.Simple;
            this.popupEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("popupEdit.Properties.Buttons")),
                new EditorButton((ButtonPredefines)resources.GetObject("popupEdit.Properties.Buttons1"))});
            this.popupEdit.Properties.CloseUpKey = new KeyShortcut(Keys.Space);
            this.popupEdit.Properties.PopupControl = this.popupContainer;
            this.popupEdit.Properties.ShowPopupCloseButton = false;
            this.popupEdit.Properties.ButtonClick += new ButtonPressedEventHandler(this.popupEdit_Properties_ButtonClick);
            this.popupEdit.StyleController = (IStyleController)this.moduleIndex.SharedResources.StyleControllerEdits;
            this.popupEdit.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.popupEdit_QueryPopUp);
            this.popupEdit.EditValueChanged += new EventHandler(this.popupEdit_EditValueChanged);

            this.popupContainer.Controls.Add(this.projectTreeTyped);
            resources.ApplyResources(this.popupContainer, "popupContainer");
            this.popupContainer.Name = "popupContainer";
            this.popupContainer.Resize += new EventHandler(this.popupContainer_Resize);

            this.projectTreeTyped.Appearance.FocusedCell.BackColor = (Color)resources.GetObject("projectTreeTyped.Appearance.FocusedCell.BackColor");
            this.projectTreeTyped.Appearance.FocusedCell.ForeColor = (Color)resources.GetObject("projectTreeTyped.Appearance.FocusedCell.ForeColor");
            this.projectTreeTyped.Appearance.FocusedCell.Options.UseBackColor = true;
            this.projectTreeTyped.Appearance.FocusedCell.Options.UseForeColor = true;
            this.projectTreeTyped.BorderStyle = BorderStyles.UltraFlat;
            this.projectTreeTyped.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
                this.colName});
            resources.ApplyResources(this.projectTreeTyped, "projectTreeTyped");
            this.projectTreeTyped.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.projectTreeTyped.LookAndFeel.UseDefaultLookAndFeel = false;
            this.projectTreeTyped.Name = "projectTreeTyped";
            this.projectTreeTyped.OptionsBehavior.AllowCopyToClipboard = false;
            this.projectTreeTyped.OptionsBehavior.AllowExpandOnDblClick = false;
            this.projectTreeTyped.OptionsBehavior.Editable = false;
            this.projectTreeTyped.OptionsLayout.AddNewColumns = false;
            this.projectTreeTyped.OptionsMenu.EnableColumnMenu = false;
            this.projectTreeTyped.OptionsMenu.EnableFooterMenu = false;
            this.projectTreeTyped.OptionsMenu.ShowAutoFilterRowItem = false;
            this.projectTreeTyped.OptionsPrint.PrintHorzLines = false;
            this.projectTreeTyped.OptionsPrint.PrintVertLines = false;
            this.projectTreeTyped.OptionsView.AllowHtmlDrawHeaders = true;
            this.projectTreeTyped.OptionsView.ShowColumns = false;
            this.projectTreeTyped.OptionsView.ShowFocusedFrame = false;
            this.projectTreeTyped.OptionsView.ShowHorzLines = false;
            this.projectTreeTyped.OptionsView.ShowIndicator = false;
            this.projectTreeTyped.OptionsView.ShowVertLines = false;
            this.projectTreeTyped.ProjectTreeSelectionChanged += new EventHandler(this.projectTreeTyped_ProjectTreeSelectionChanged);
            this.projectTreeTyped.KeyDown += new KeyEventHandler(this.projectTreeTyped_KeyDown);

            resources.ApplyResources(this.colName, "colName");
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.String;

            this.localizable.Strings.Add(this.Lang_NotSelected);
            this.localizable.Strings.Add(this.Lang_Unknown);
            this.localizable.Strings.Add(this.Lang_CaptionDefault);

            resources.ApplyResources(this.Lang_NotSelected, "Lang_NotSelected");
            resources.ApplyResources(this.Lang_Unknown, "Lang_Unknown");
            resources.ApplyResources(this.Lang_CaptionDefault, "Lang_CaptionDefault");

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.popupContainer);
            this.Controls.Add(this.popupEdit);
            this.Name = "EditSelectItemOfTypeTree";
            this.Load += new EventHandler(this.sel_Select_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainer)).EndInit();
            this.popupContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectTreeTyped)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
