/*
 * Runs a dialog that edits a chosen set of custom fields for a list of record identifiers. Execute
 * reads and checks the caller's named parameters and shows one notice listing everything missing.
 * It then builds a menu with one check item per qualifying field; checking an item shows that
 * field's editor. On OK, the values of the visible editors are gathered into parameters. These are
 * either sent to a server method or written back into the caller's parameter collection, which the
 * dialog keeps and overwrites with the outcome.
 */
namespace EasyWeb.Client.Dialogs
{
    #region

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Centaur.Client;
    using Centaur.Data;
    using Components.CustomFields;
    using Components.Edits;
    using DevExpress.XtraBars;
    using Tortadex.Application;
    using Interfaces;
    using EasyWeb.Interfaces;
    using Zenrilin;
    using Zenrilin.Utils;
    using Zenrilin.Windows.Forms;

    #endregion

    [PluginForm(Singleton = true)]
    public class DialogChangeCustomFields : ExecuteFormBase
    {
        public const string ParameterNameIdList = "IdList";
        public const string ParameterNameLang = "Lang";
        public const string ParameterNameIsMultiLanguage = "IsMultiLanguage";
        public const string ParameterNameCustomFieldsConfig = "CustomFieldsConfig";
        public const string ParameterNameServerUpdateMethodFullName = "ServerUpdateMethodFullName";
        public const string ParameterNameReturnParamsOnly = "ReturnParamsOnly";
        /// <summary>
        /// The caller's own collection, not a copy: its remaining entries seed the outgoing
        /// parameters, and it is cleared and refilled with the result.
        /// </summary>
        private Zenrilin.NamedParams _Params;
        private Guid[] _IdList;
        private bool _IsMultiLang;
        private string _Lang;
        private CustomFieldsConfig _CustomFieldsConfig;
        private string _ServerUpdateMethodFullName;
        /// <summary>
        /// When true, no server call is made and no server method name is required.
        /// </summary>
        private bool _ReturnParamsOnly;
        private IContainer components;
        private CustomFieldsContainer customFieldsContainer;
        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private Bar toolBar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem menu_customFields;
        private ModuleIndex moduleIndex;
        private Zenrilin.Windows.Forms.DevExpress.SimpleButton btnOk;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_NoMultilang;
        private LocalizableString Lang_IdentifierList;
        private LocalizableString Lang_UserData;
        private LocalizableString Lang_ServerMethod;
        private LocalizableString Lang_Notice;
        private LocalizableString Lang_ConfirmChange;
        private LocalizableString Lang_Query;

        public DialogChangeCustomFields()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; the caller's collection also gets a
        /// "DialogResult" entry.
        /// </summary>
        public override bool Execute(Zenrilin.NamedParams @params)
        {
            _Params = @params;

            _Lang = _Params.GetStringOrDefault(ParameterNameLang, EwUtils.LangAnyIdentifier).LangCorrection();
            var isMultiLanguage = _Params.GetBooleanNullableOrDefault(ParameterNameIsMultiLanguage);
            _CustomFieldsConfig = @params.GetValueOrDefault(ParameterNameCustomFieldsConfig, null) as CustomFieldsConfig;
            _ServerUpdateMethodFullName = _Params.GetStringOrDefault(ParameterNameServerUpdateMethodFullName, "");
            _ReturnParamsOnly = _Params.GetBooleanOrDefault(ParameterNameReturnParamsOnly, false);
            // Removing these entries keeps them out of the parameters later copied for the server;
            // the removals happen even when validation then fails. IdList, Lang and
            // IsMultiLanguage stay and travel with the field values.
            @params.Remove(ParameterNameReturnParamsOnly);

            _IdList = @params.GetValueOrDefault(ParameterNameIdList, null) as Guid[];
            var sb = new StringBuilder();
            // Each missing item adds one line, so a call lacking both the identifier list and the
            // field configuration shows a two-line notice.
            if (!isMultiLanguage.HasValue)
                sb.AppendLine(Lang_NoMultilang);
            if (_IdList == null || !_IdList.Any())
                sb.AppendLine(Lang_IdentifierList);
            if (_CustomFieldsConfig == null || !_CustomFieldsConfig.Any())
                sb.AppendLine(Lang_UserData);
            @params.Remove(ParameterNameCustomFieldsConfig);
            if (!_ReturnParamsOnly && _ServerUpdateMethodFullName.IsNullOrEmpty())
                sb.AppendLine(Lang_ServerMethod);
            @params.Remove(ParameterNameServerUpdateMethodFullName);
            if (sb.Length > 0) {
                MessageBox.Show(sb.ToString(), Lang_Notice, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Safe to read Value because a missing flag already returned false above.
            _IsMultiLang = isMultiLanguage.Value;
            GenerateCustomFieldsMenu();
            // The OK handler runs inside this call, so _Params is already rewritten when the
            // "DialogResult" entry is added.
            var res = ExecuteAsDialogAndDisposeAfter();
            @params["DialogResult"] = res;
            return res == DialogResult.OK;
        }

        private void GenerateCustomFieldsMenu()
        {
            customFieldsContainer.Lang = _Lang;
            customFieldsContainer.MultiLanguage = _IsMultiLang;
            customFieldsContainer.OnCreateEdit += customFieldsContainer_OnCreateEdit;
            customFieldsContainer.InitView(_CustomFieldsConfig, false);
        }

        private void customFieldsContainer_OnCreateEdit(object sender, CustomFieldsContainerCreateEditEventArgs e)
        {
            // Only enabled fields whose changeability is exactly Read get a menu item; all others
            // are skipped.
            if (e.FieldConfig == null || !e.FieldConfig.Enabled ||
                e.FieldConfig.Changeability != EasyWeb.Interfaces.Configuration.CustomFields.FieldConfigItemChangeability.Read)
                return;
            var menu = new BarCheckItem
            {
                Caption = e.FieldConfig.Caption,
                Tag = e.FieldConfig.FieldName
            };
            menu.ItemClick += BtnCustomFieldClick;
            menu_customFields.AddItem(menu);

            // Rechecked for each created editor so the OK button reflects the editors' starting
            // visibility.
            SetBtnOk();
        }

        /// <summary>
        /// Enables OK as soon as one editor is visible and disables it when none are.
        /// </summary>
        private void SetBtnOk()
        {
            var selected = false;
            foreach (var f in customFieldsContainer.GetEditorsInfo())
            {
                if (f.FieldEdit.Visible)
                {
                    selected = true; //someone is selected
                    break;
                }
            }
            btnOk.Enabled = selected;
        }
        
        private void BtnCustomFieldClick(object sender, ItemClickEventArgs e)
        {
            // Item checked shows the field's editor, unchecked hides it, so only checked fields
            // are saved.
            customFieldsContainer.FindFieldByFieldName(e.Item.Tag.ToString()).Visible = ((BarCheckItem) e.Item).Checked;
            SetBtnOk();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            HandleButtonOkClick();
            Close();
        }

        protected virtual void HandleButtonOkClick()
        {
            // The confirmation text receives the number of identifiers; the default button is the
            // third one, Cancel.
            var dr = MessageBox.Show(string.Format( Lang_ConfirmChange, _IdList.Length), Lang_Query,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button3);
            if (dr != DialogResult.Yes)
            {
                // Clears the OK result so Execute does not report OK when the change is not
                // confirmed.
                DialogResult = DialogResult.None;
                return;
            }
            var @params = new Params(_Params);
            var texts = new LangTextData();

            foreach (var f in customFieldsContainer.GetEditorsInfo())
            {
                // Hidden editors are skipped, so unchecked fields are never sent.
                if (f.FieldEdit.Visible)
                {
                    if (!(f.FieldEdit is ILangContextControl))
                    {
                        // Plain editors add a typed value under the field name, with the type
                        // derived from the editor's type code.
                        @params.Add(f.FieldConfig.FieldName, DataTypeUtils.TypeCodeToDataType(f.FieldEdit.EditTypeCode),
                            f.FieldEdit.EditValue);
                    }
                    else
                    {
                        ((ILangContextControl) f.FieldEdit).SaveTexts(texts, f.FieldConfig.FieldName);
                    }
                }
            }
            // Added even when no language-aware editor was visible, so the receiver always gets
            // this entry.
            @params.Add("LangTextData", DataType.Blob, texts.Serialize());
            if (!_ReturnParamsOnly)
            {
                ModuleIndex.GetQxModule().Connection
                    .ExecuteParams(_ServerUpdateMethodFullName, @params);
                // After the server call the caller sees only a single "result" entry.
                _Params.Clear();
                _Params.Add("result", "done");
            }
            else
            {
                // The caller receives the gathered parameters instead of a server call.
                _Params.Clear();
                _Params.AddFrom(@params.ToNamedParams());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogChangeCustomFields));
            customFieldsContainer = new CustomFieldsContainer();
            barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager();
            toolBar = new Bar();
            menu_customFields = new BarSubItem();
            moduleIndex = new ModuleIndex();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            btnOk = new Zenrilin.Windows.Forms.DevExpress.SimpleButton();
            localizable = new LocalizableStringsControl();
            Lang_NoMultilang = new LocalizableString();
            Lang_IdentifierList = new LocalizableString();
            Lang_UserData = new LocalizableString();
            Lang_ServerMethod = new LocalizableString();
            Lang_Notice = new LocalizableString();
            Lang_ConfirmChange = new LocalizableString();
            Lang_Query = new LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(barManager)).BeginInit();
            SuspendLayout();
            // 
            // customFieldsContainer
            // 
            resources.ApplyResources(customFieldsContainer, "customFieldsContainer");
            customFieldsContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            customFieldsContainer.Lang = "*";
            customFieldsContainer.MultiLanguage = false;
            customFieldsContainer.Name = "customFieldsContainer";
            // 
            // barManager
            // 
            barManager.AllowCustomization = false;
            barManager.AllowMoveBarOnToolbar = false;
            barManager.AllowQuickCustomization = false;
            barManager.AllowShowToolbarsPopup = false;
            barManager.Bars.AddRange(new Bar[] { toolBar });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.HideBarsWhenMerging = false;
            barManager.Items.AddRange(new BarItem[] { menu_customFields });
            barManager.MaxItemId = 43;
            // 
            // toolBar
            // 
            toolBar.BarAppearance.Normal.BackColor = (System.Drawing.Color)resources.GetObject("toolBar.BarAppearance.Normal.BackColor");
            toolBar.BarName = "toolBar";
            toolBar.CanDockStyle = BarCanDockStyle.Top;
            toolBar.DockCol = 0;
            toolBar.DockRow = 0;
            toolBar.DockStyle = BarDockStyle.Top;
            toolBar.FloatLocation = new System.Drawing.Point(556, 220);
            toolBar.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(BarLinkUserDefines.PaintStyle, menu_customFields, BarItemPaintStyle.CaptionGlyph)});
            toolBar.OptionsBar.AllowDelete = true;
            toolBar.OptionsBar.AllowQuickCustomization = false;
            toolBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(toolBar, "toolBar");
            // 
            // menu_customFields
            // 
            resources.ApplyResources(menu_customFields, "menu_customFields");
            menu_customFields.Id = 42;
            menu_customFields.ImageIndex = 25;
            menu_customFields.Name = "menu_customFields";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            resources.ApplyResources(barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            resources.ApplyResources(barDockControlRight, "barDockControlRight");
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.ImageIndex = 15;
            btnOk.Name = "btnOk";
            btnOk.Tag = "ok";
            btnOk.Click += btnOk_Click;
            // 
            // localizable
            // 
            localizable.Strings.Add(Lang_NoMultilang);
            localizable.Strings.Add(Lang_IdentifierList);
            localizable.Strings.Add(Lang_UserData);
            localizable.Strings.Add(Lang_ServerMethod);
            localizable.Strings.Add(Lang_Notice);
            localizable.Strings.Add(Lang_ConfirmChange);
            localizable.Strings.Add(Lang_Query);
            // 
            // Lang_NoMultilang
            // 
            resources.ApplyResources(Lang_NoMultilang, "Lang_NoMultilang");
            // 
            // Lang_IdentifierList
            // 
            resources.ApplyResources(Lang_IdentifierList, "Lang_IdentifierList");
            // 
            // Lang_UserData
            // 
            resources.ApplyResources(Lang_UserData, "Lang_UserData");
            // 
            // Lang_ServerMethod
            // 
            resources.ApplyResources(Lang_ServerMethod, "Lang_ServerMethod");
            // 
            // Lang_Notice
            // 
            resources.ApplyResources(Lang_Notice, "Lang_Notice");
            // 
            // Lang_ConfirmChange
            // 
            resources.ApplyResources(Lang_ConfirmChange, "Lang_ConfirmChange");
            // 
            // Lang_Query
            // 
            resources.ApplyResources(Lang_Query, "Lang_Query");
            // 
            // DialogChangeCustomFields
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(btnOk);
            Controls.Add(customFieldsContainer);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "DialogChangeCustomFields";
            RemeberPosition = true;
            RemeberSize = true;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(barManager)).EndInit();
            ResumeLayout(false);
        }
    }
}
