/*
 * Builds and hosts editor controls for a set of custom field configurations and moves field values
 * between those editors and a data record. InitView walks the enabled fields in position order and
 * lets OnCreateEdit subscribers supply or suppress each editor; otherwise it asks the field to
 * create one, and it keeps every resulting pair in _Editors. That list then drives loading,
 * saving, default values, focus and height. A single LangContextController is shared by all
 * language-aware editors, and multi-language texts travel in a serialized byte column next to each
 * field's plain column. InitView must run before loading or saving, since both only touch fields
 * that have an editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Centaur.Client.Qx;
using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Components.FieldEditors;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.Configuration.CustomFields;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using Hyperion;

namespace EasyWeb.Client.Components.CustomFields
{
    public class CustomFieldsContainer : UserControl
    {
        public bool MultiLanguage { get; set; }

        public string Lang
        {
            get
            {
                return _LangContextController.Lang;
            }
            set
            {
                this._LangContextController.Lang = value;
            }
        }

        /// <summary>
        /// Record column that carries the serialized multi-language texts of all fields as a byte
        /// array.
        /// </summary>
        private readonly string _MultiLanguageDataColumnName = "XlData";
        /// <summary>
        /// One controller shared by every language-aware editor and by fields asking for the
        /// current language, so setting Lang here affects all of them.
        /// </summary>
        private readonly LangContextController _LangContextController = new LangContextController();

        public CustomFieldsContainer()
        {
            InitializeComponent();
            this._LangContextController.CanSelectDefaultLang = true;
        }

        protected override Point ScrollToControl(Control activeControl)
        {
            // When focus lands inside a FieldEditBasicBoolSet, scrolling targets the whole set
            // instead of the inner control. While the left mouse button is down, the current
            // AutoScrollPosition is returned, so the view does not move.
            if (activeControl.Parent is FieldEditBasicBoolSet)
            {
                if (!Control.MouseButtons.HasFlag(MouseButtons.Left))
                {
                    return base.ScrollToControl(activeControl.Parent);
                }
                return AutoScrollPosition;
            }
            return base.ScrollToControl(activeControl);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
        }

        private IContainer components = null;
        private FieldEditorsContainer fieldEditorsContainer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                foreach(var editorInfo in this._Editors)
                {
                    // Detaches the handlers that InitView attached to each field and editor.
                    editorInfo.FieldConfig.LanguageContextRequest -= FcbOnLanguageContextRequest;
                    editorInfo.FieldEdit.Scroll -= FieldEditorOnScroll;
                    editorInfo.FieldEdit.MouseWheel -= FieldEditorOnMouseWheel;
                }
            }

            // The language controller is disposed whether or not disposing is true.
            this._LangContextController.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            fieldEditorsContainer = new FieldEditorsContainer();
            SuspendLayout();
            fieldEditorsContainer.BottomMargin = 2;
            fieldEditorsContainer.Dock = DockStyle.Top;
            fieldEditorsContainer.Location = new System.Drawing.Point(4, 4);
            fieldEditorsContainer.Name = "fieldEditorsContainer";
            fieldEditorsContainer.ShowCommandsPopupOnCaption = false;
            fieldEditorsContainer.Size = new System.Drawing.Size(412, 0);
            fieldEditorsContainer.TabIndex = 0;
            fieldEditorsContainer.TabStop = false;
            AutoScroll = true;
            Controls.Add(fieldEditorsContainer);
            Margin = new Padding(0);
            Name = "CustomFieldsContainer";
            Padding = new Padding(4);
            Size = new System.Drawing.Size(420, 236);
            ResumeLayout(false);
        }
        #endregion

        [Category("EasyWeb")]
        public event CustomFieldsContainerCreateEditHandler OnCreateEdit;


        /// <summary>
        /// Raised once per field during InitView, before any default editor is created.
        /// </summary>
        protected void DoOnCreateEdit(CustomFieldsContainerCreateEditEventArgs e)
        {
            if (OnCreateEdit != null)
            {
                OnCreateEdit(this, e);
            }
        }

        /// <summary>
        /// Field and editor pairs in the order InitView produced them; only fields that ended up
        /// with an editor are listed.
        /// </summary>
        private readonly List<CustomFieldEditInfo> _Editors = new List<CustomFieldEditInfo>();

        public FieldEditorsContainer FieldEditorsContainer
        {
            get
            {
                return fieldEditorsContainer;
            }
        }

        public void InitView(CustomFieldsConfig aCustomFieldsConfig, bool aDefaultInsideContainerFieldVisibility = true)
        {
            // Drops the previous editors and the hosted controls before building the new set.
            _Editors.Clear();
            fieldEditorsContainer.Clear();
            if (aCustomFieldsConfig != null)
            {
                foreach (var c in aCustomFieldsConfig.IterateByIndexPos)
                {
                    var multiLangConfig = c as FieldConfigTextBaseMultiLang;
                    // When the container is not multilingual, multi-language text fields are
                    // switched to single language on the configuration itself before their editors
                    // are made.
                    if (multiLangConfig != null && !this.MultiLanguage)
                    {
                        multiLangConfig.MultiLanguage = false;
                    }
                    c.LanguageContextRequest += FcbOnLanguageContextRequest;
                    var customFieldsContainerCreateEditEventArgs = new CustomFieldsContainerCreateEditEventArgs(c);
                    DoOnCreateEdit(customFieldsContainerCreateEditEventArgs);
                    // A handler that sets Handled prevents the default editor; if it also leaves
                    // FieldEditor null, the field gets no editor and is skipped below.
                    if (!customFieldsContainerCreateEditEventArgs.Handled && c.Enabled)
                    {
                        customFieldsContainerCreateEditEventArgs.FieldEditor = c.CreateFieldEdit();
                    }
                    if (customFieldsContainerCreateEditEventArgs.FieldEditor != null)
                    {
                        // Language-aware editors receive the shared controller before their Init
                        // is called.
                        var fieldEditHtmlLangContext = customFieldsContainerCreateEditEventArgs.FieldEditor as FieldEditHtmlLangContext;
                        if (fieldEditHtmlLangContext != null)
                        {
                            fieldEditHtmlLangContext.LangController = this._LangContextController;
                            fieldEditHtmlLangContext.Init();
                        }
                        else
                        {
                            var fieldEditLangContext = customFieldsContainerCreateEditEventArgs.FieldEditor as FieldEditLangContext;
                            if(fieldEditLangContext != null)
                            {
                                fieldEditLangContext.LangController = this._LangContextController;
                                fieldEditLangContext.Init();
                            }
                        }
                        // Wheel and scroll events from each editor are forwarded to the container,
                        // so the scrollable container handles them.
                        customFieldsContainerCreateEditEventArgs.FieldEditor.MouseWheel += FieldEditorOnMouseWheel;
                        customFieldsContainerCreateEditEventArgs.FieldEditor.Scroll += FieldEditorOnScroll;
                        var customFieldEditInfo = new CustomFieldEditInfo(c, customFieldsContainerCreateEditEventArgs.FieldEditor);
                        // When a handler clears AddToDefaultContainer, the editor is not put into
                        // fieldEditorsContainer but is still listed for loading and saving.
                        if (customFieldsContainerCreateEditEventArgs.AddToDefaultContainer)
                        {
                            // Only editors in the default container get the visibility passed to
                            // InitView.
                            customFieldEditInfo.FieldEdit.Visible = aDefaultInsideContainerFieldVisibility;
                            fieldEditorsContainer.AddFieldEdit(customFieldEditInfo.FieldEdit, false, true);
                        }

                        _Editors.Add(customFieldEditInfo);
                    }
                }
            }
        }

        private void FieldEditorOnMouseWheel(object sender, MouseEventArgs mouseEventArgs)
        {
            OnMouseWheel(mouseEventArgs);
        }

        private void FieldEditorOnScroll(object sender, ScrollEventArgs scrollEventArgs)
        {
            OnScroll(scrollEventArgs);
        }

        private string FcbOnLanguageContextRequest()
        {
            // Answers a field's language request with the container's current language.
            return Lang;
        }

        public CustomFieldEditInfo[] GetEditorsInfo()
        {
            // Returns a copy, so callers changing the array do not alter _Editors.
            return _Editors.ToArray();
        }

        public FieldEditBase FindFieldByFieldName(string aFieldName)
        {
            // Matches field names regardless of case; the first match wins, and null is returned
            // when no editor has that name.
            var info = _Editors.FirstOrDefault(o => StringComparer.OrdinalIgnoreCase.Compare(o.FieldConfig.FieldName, aFieldName) == 0);
            return info == null ? null : info.FieldEdit;
        }

        #region load/save data to qx record
        public void LoadDataFromRecord(QxDataRecord aRecord, bool readOnlyFieldsOnly = false)
        {
            this.LoadDataFromRecord(
                aRecord,
                (r, fieldName) => r.Fields.FindByName(fieldName) != null,
                (r, fieldName) => r[fieldName],
                readOnlyFieldsOnly);
        }

        public void LoadDataFromRecord(IDataRecordBindable aRecord, bool readOnlyFieldsOnly = false)
        {
            this.LoadDataFromRecord(
                aRecord,
                (r, fieldName) => r.Contains(fieldName),
                (r, fieldName) => r[fieldName],
                readOnlyFieldsOnly);
        }

        /// <summary>
        /// Shared by both record types, with fieldExists and getFieldValue adapting access to the
        /// record. When readOnlyFieldsOnly is set, only ReadOnly fields are refreshed and the other
        /// editors are left untouched.
        /// </summary>
        private void LoadDataFromRecord<T>(T aRecord, Func<T, string, bool> fieldExists, Func<T, string, object> getFieldValue, bool readOnlyFieldsOnly = false)
        {
            LangTextData langData = null;
            // Language data exists only when the record has the multi-language column; a null
            // value in that column gives an empty LangTextData rather than none.
            if (fieldExists(aRecord, this._MultiLanguageDataColumnName))
            {
                var bytes = getFieldValue(aRecord, this._MultiLanguageDataColumnName) as byte[];
                langData = new LangTextData(false);
                if(bytes != null)
                {
                    langData.Deserialize(bytes);
                }
            }
            foreach (var info in _Editors)
            {
                if (!readOnlyFieldsOnly || info.FieldConfig.Changeability == FieldConfigItemChangeability.ReadOnly)
                {
                    var fieldName = info.FieldConfig.FieldName;
                    if (!string.IsNullOrEmpty(fieldName))
                    {
                        // The field's own column is read without a fieldExists check.
                        var fieldValue = getFieldValue(aRecord, fieldName);
                        // Without the multi-language column, langData stays null, so even
                        // multi-language fields take their plain value through EditValue.
                        if (langData != null)
                        {
                            var fc = info.FieldConfig as IMultiLanguage;
                            if (fc != null && fc.MultiLanguage)
                            {
                                var langEdit = info.FieldEdit as ILangContextControl;
                                if (langEdit != null)
                                {
                                    // try to assign a lang text
                                    var langDataItem = langData.FindItem(fieldName) ?? new LangTextDataItem();
                                    // The plain column value is stored under
                                    // EwUtils.LangAnyIdentifier in the field's language entry, and
                                    // an empty entry is created if the field had none. For
                                    // example, column Title holding Hello with no Title entry
                                    // yields a new entry with Hello under that identifier.
                                    langDataItem[EwUtils.LangAnyIdentifier] = Convert.ToString(fieldValue);
                                    langEdit.LoadTexts(langDataItem);
                                    // Skips the EditValue assignment, since the texts were already
                                    // loaded into the editor.
                                    continue;
                                }
                            }
                        }
                        info.FieldEdit.EditValue = fieldValue;
                    }
                }
            }
        }

        public void SaveDataToRecord(QxDataRecord aRecord)
        {
            this.SaveDataToRecord(
                aRecord,
                (r, fieldName) => r.Fields.FindByName(fieldName) != null,
                (r, fieldName) => r[fieldName],
                (r, fieldName, v) => r[fieldName] = v);
        }

        public void SaveDataToRecord(IDataRecordBindable aRecord)
        {
            this.SaveDataToRecord(
                aRecord,
                (r, fieldName) => r.Contains(fieldName),
                (r, fieldName) => r[fieldName],
                (r, fieldName, v) =>
                {
                    r[fieldName] = v;
                }
                );
        }

        private void SaveDataToRecord<T>(T aRecord, Func<T, string, bool> fieldExists, Func<T, string, object> getFieldValue, Action<T, string, object> setFieldValue)
        {
            LangTextData langData = null;
            // Existing language data is read first, so entries of fields not saved here survive
            // the rewrite.
            if (fieldExists(aRecord, this._MultiLanguageDataColumnName))
            {
                var bytes = getFieldValue(aRecord, this._MultiLanguageDataColumnName) as byte[];
                langData = new LangTextData(true);
                if (bytes != null)
                {
                    langData.Deserialize(bytes);
                }
            }
            foreach (var info in this._Editors)
            {
                // Only ReadWrite fields are written back; the columns of other fields are left as
                // they are.
                if (info.FieldConfig.Changeability == FieldConfigItemChangeability.ReadWrite)
                {
                    var fieldName = info.FieldConfig.FieldName;
                    if (!string.IsNullOrEmpty(fieldName))
                    {
                        var fieldValue = info.FieldEdit.EditValue;
                        if (langData != null)
                        {
                            var fc = info.FieldConfig as IMultiLanguage;
                            if (fc != null && fc.MultiLanguage)
                            {
                                var langEdit = info.FieldEdit as ILangContextControl;
                                if (langEdit != null)
                                {
                                    // Writes this editor's texts for the field into langData.
                                    langEdit.SaveTexts(langData, fieldName);
                                    // updates fieldValue by 'pure' version from the LangDataSet column LangDefault typed to <any> default language (langData stores data too)
                                    fieldValue = langData.GetText(fieldName, EwUtils.LangAnyIdentifier, true);
                                }
                            }
                        }
                        setFieldValue(aRecord, fieldName, fieldValue);
                    }
                }
            }
            // The multi-language column is written after all fields, and only if the record
            // already had it.
            if (langData != null)
            {
                setFieldValue(aRecord, this._MultiLanguageDataColumnName, langData.Serialize());
            }
        }

        #endregion

        public void SetDefaultValues()
        {
            foreach (var info in _Editors)
            {
                // Each editor takes its own DefaultValue; the configurations are not consulted.
                info.FieldEdit.EditValue = info.FieldEdit.DefaultValue;
            }
        }

        public void FocusFirstEdit()
        {
            if (_Editors.Count > 0)
            {
                // Focuses the first editor in position order; nothing happens when there are no
                // editors.
                _Editors[0].FieldEdit.Focus();
            }
        }

        public int GetFieldsSubHeight()
        {
            // Sums the heights of all listed editors, including hidden ones and those outside the
            // default container; the result is 0 when there are none.
            return _Editors.Sum(customFieldEditInfo => customFieldEditInfo.FieldEdit.Height);
        }

       
    }

}
