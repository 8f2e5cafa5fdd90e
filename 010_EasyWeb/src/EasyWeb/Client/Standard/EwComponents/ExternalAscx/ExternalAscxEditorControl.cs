/*
 * Lets the user pick an external ascx path, asks the module for that control's property
 * description, and builds one field editor per described property. A picked path goes through
 * GetProperties to the "GetControlProperties" call, whose XML is parsed into ExternalAscxGroup and
 * ExternalAscxProperty trees. AddProperties turns those trees into editors through AddItem and
 * FieldEditsFactory. Values come from the saved "Params" element, overlaid by _ParamCache, which
 * ReloadProperties fills from the current editors before each rebuild so typed values survive a
 * path switch. SaveToData writes the path plus one Param for each non-Local editor whose value
 * differs from its default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Centaur.Client;
using Centaur.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Tortadex.Application;
using Tortadex.SharedItems.Controls;
using Tortadex.SharedItems.FieldEditors;
using JetBrains.Annotations;
using EasyWeb.Client;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces;
using EasyWeb.Interfaces.EwComponents;
using Newtonsoft.Json;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.EwComponents.ExternalAscx
{
    public partial class ExternalAscxEditorControl : UserControl, IEwComponentEditorControl
    {
        /// <summary>
        /// Carries one parameter value during a rebuild; FromOriginal is true when the entry came
        /// from the stored Params XML and false when it exists only in _ParamCache.
        /// </summary>
        private class CacheValueInfo
        {
            public string Value { get; set; }
            public bool FromOriginal { get; set; }
        }
    
        /// <summary>
        /// Base for one node of the property-description XML; ParseXml turns an element named
        /// "Group" into a group and any other element into a property.
        /// </summary>
        protected abstract class ExternalAscxItem
        {
            public static ExternalAscxItem ParseXml([NotNull] XElement xElement)
            {
                if (xElement.Name == "Group")
                {
                    return new ExternalAscxGroup(xElement);
                }
                return new ExternalAscxProperty(xElement);
            }
            protected ExternalAscxItem([NotNull] XElement xElement)
            {
                Element = xElement;
                PosIndex = xElement.GetAttributeInt32("PosIndex");
                Priority = xElement.GetAttributeInt32("Priority");
                Name = xElement.GetAttribute("Name", true);
                Collapsed = xElement.GetAttributeBoolean("Collapsed");
            }

            public int PosIndex { get; private set; }
            public int Priority { get; private set; }

            [NotNull]
            public string Name { get; private set; }
            public bool Collapsed { get; private set; }

            [NotNull]
            public XElement Element { get; private set; }
        }
        
        protected class ExternalAscxGroup : ExternalAscxItem
        {
            readonly List<ExternalAscxItem> _Childs = new List<ExternalAscxItem>();

            public ExternalAscxGroup([NotNull] XElement xElement)
                : base(xElement)
            {
                Identifier = xElement.GetAttribute("Identifier", true);
                // Only Item and Group children are kept, sorted by PosIndex and then Name; e.g.
                // (2,"B"), (1,"Z"), (2,"A") become Z, A, B.
                _Childs =
                (
                    from xItem in xElement.Elements()
                    where xItem.Name == "Item" || xItem.Name == "Group"
                    let item = ExternalAscxItem.ParseXml(xItem)
                    orderby item.PosIndex, item.Name
                    select item
                ).ToList();
            }

            [NotNull]
            public string Identifier { get; private set; }

            [NotNull]
            public List<ExternalAscxItem> Childs { get { return _Childs; } }
        }
        
        protected class ExternalAscxProperty : ExternalAscxItem
        {
            public ExternalAscxProperty([NotNull] XElement xElement)
                : base(xElement)
            {
                PropertyName = xElement.GetAttribute("PropertyName", true);
                DefaultValue = xElement.GetAttribute("DefaultValue", true);
                Type = xElement.GetAttribute("Type", true);
                Nullable = xElement.GetAttributeBoolean("Nullable", false);
                
                // An Enum property must carry an EnumValues child; without it the
                // InvalidDataException stops parsing of the whole description, and two EnumValue
                // entries with the same Name make ToDictionary throw.
                if (Type == "Enum")
                {
                    var xEnumValues = xElement.Element("EnumValues");
                    if (xEnumValues == null)
                    {
                        throw new InvalidDataException(Properties.Resources.ExternalAscxProperty_ExternalAscxProperty_EnumMissingEnumValues);
                    }
                    EnumValues =
                    (
                        from xItem in xEnumValues.Elements("EnumValue")
                        select xItem
                    ).ToDictionary(xItem => xItem.GetAttribute("Name", true), xItem => xItem.GetAttribute("Description", true));
                }
                else if (Type == "FieldEdit")
                {
                    // FieldEditParams stays null when the element is absent; FieldEditsFactory
                    // reads the identifier and the params element from Element rather than from
                    // these properties.
                    FieldEditIdentifier = xElement.GetAttribute("FieldEditIdentifier", true);

                    var xFieldEditParams = xElement.Element("FieldEditParams");
                    if(xFieldEditParams != null)
                    FieldEditParams =
                    (
                        from xEditParam in xFieldEditParams.Elements("EditParam")
                        select xEditParam
                    ).ToDictionary(xEditParam => xEditParam.GetAttribute("Name", true), xEditParam => xEditParam.GetAttribute("Value", true));                    
                }
            }

            [NotNull]
            public string PropertyName { get; private set; }
            [CanBeNull]
            public string DefaultValue { get; private set; }
            [NotNull]
            public string Type { get; private set; }
            public bool Nullable { get; private set; }
            [CanBeNull]
            public Dictionary<string, string> EnumValues { get; private set; }
            
            [CanBeNull]
            public string FieldEditIdentifier { get; private set; }
            [CanBeNull]
            public Dictionary<string, string> FieldEditParams { get; private set; }
        }
        
        /// <summary>
        /// Caption width for top-level editors; AddItem subtracts the indent, which grows by 6 per
        /// group level, so a property two groups deep gets 188.
        /// </summary>
        private const int cPropertyCaptionBaseWidth = 200;
        
        /// <summary>
        /// Case-insensitive field name to value map, filled by ReloadProperties from the editors on
        /// screen; entries are only added or overwritten, so a value typed for a name is reused by
        /// any later component with a same-named property.
        /// </summary>
        private readonly Dictionary<string, string> _ParamCache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Names that got an editor during the current AddProperties run; saved params not in this
        /// set become Local editors or go back to the cache.
        /// </summary>
        private readonly HashSet<string> _ParamsToAdd = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Controls suspended through the SuspendLayout(Control) helper; the finally in
        /// AddProperties pops them, so the last suspended is resumed first.
        /// </summary>
        private readonly Stack<Control> _ToResume = new Stack<Control>();
        /// <summary>
        /// The stored Params element, set only by LoadFromData; null when the data has no
        /// Properties or Params element.
        /// </summary>
        private XElement _XelParams;
        /// <summary>
        /// Combo text used for the last successful build; the combo handlers rebuild only when the
        /// text differs from it.
        /// </summary>
        private string _LastSelectedComponent;

        public event DataChangedHandler OnDataChanged;

        public ExternalAscxEditorControl()
        {
            InitializeComponent();
            Height = 10;
        }
        
        #region IEwComponentEditorControl

        /// <summary>
        /// Builds editors for the stored path first and then appends the file list returned by
        /// "GetListOfCustomComponents"; the cast requires the "files" param to be a string array.
        /// </summary>
        public void LoadFromData(EwComponentData aData)
        {
            var xElControl = aData.XData.Element("Properties");
            if (xElControl != null)
            {
                cmbAscxFile.EditValue = xElControl.GetAttribute("Path");
                _XelParams = xElControl.Element("Params");
                var xNodes = this.GetProperties();
                if (xNodes != null)
                {
                    this.AddProperties(xNodes);
                }
            }
            
            var dataList = ModuleIndex.GetModule().ExecuteParams("GetListOfCustomComponents");

            // AddRange appends, so each call adds to the existing item list.
            cmbAscxFile.Properties.Items.AddRange(((string[])dataList.Params["files"]));
        }

        /// <summary>
        /// Params is emptied and rebuilt from the editors: top-level edits plus those in
        /// GroupPanels placed directly in the container, with Union dropping duplicates.
        /// </summary>
        public void SaveToData(EwComponentData aData)
        {
            var xProperties = aData.XData.PathForceElement("Properties");
            xProperties.SetAttributeValue("Path", Convert.ToString(cmbAscxFile.EditValue));
            var xParams = xProperties.PathForceElement("Params");
            xParams.RemoveNodes();
            // Local editors are skipped, and CreateParamXElement returns null for values equal to
            // their default, so neither kind is written.
            var xNewChilds =
            (
                from paramEdit in paramEditorsContainer.EditsEnum.Union(this.paramEditorsContainer.Controls.OfType<GroupPanel>().SelectMany(panel => panel.Editors))
                let _xEl = !paramEdit.HasFlag("Local") ? CreateParamXElement(paramEdit) : null
                where _xEl != null
                select _xEl
            );
            xParams.Add(xNewChilds);
        }
        #endregion

        protected void DoDataChanged()
        {
            if (OnDataChanged != null)
            {
                OnDataChanged(this);
            }
        }

        private void ParamCacheSetItem(string aParamName, string aValue)
        {
            if (_ParamCache.ContainsKey(aParamName))
            {
                _ParamCache[aParamName] = aValue;
            }
            else
            {
                _ParamCache.Add(aParamName, aValue);
            }
        }

        /// <summary>
        /// Returns the description XML for the current path, or null when the path is empty or the
        /// call does not answer "ok".
        /// </summary>
        private XElement GetProperties()
        {
            labelErrorMessage.Visible = false;
            if (!String.IsNullOrEmpty(Convert.ToString(cmbAscxFile.EditValue)))
            {
                var module = ModuleIndex.GetModule();
                
                // The emptiness check reads EditValue but the request sends the combo Text.
                var response = module.ExecuteParams("GetControlProperties", new Params
                {
                    {"Path", DataType.String, cmbAscxFile.Text }
                });

                // Convert.ToString turns a missing (null) Result into "", so it is shown as
                // component not found; any other unknown result falls through to null with nothing
                // shown.
                switch (Convert.ToString(response.Params["Result"]))
                {
                    case "ok":
                        return XElement.Parse(Convert.ToString(response.Params["xml"]));
                    case "":
                        labelErrorMessage.Text = Lang_ComponentNotFound;
                        labelErrorMessage.Visible = true;
                        break;
                    case "exception":
                        ErrorHandlingManager.ShowErrorBox(String.Format(Lang_LoadError, Convert.ToString(response.Params["ExceptionMessage"])), Convert.ToString(response.Params["Exception"]));
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// Current editor values go into _ParamCache before the rebuild, so switching from one ascx
        /// to another and back keeps what the user typed. Parent must be set.
        /// </summary>
        private void ReloadProperties()
        {
            Parent.SuspendLayout();
            try
            {
                // store local params to cache
                foreach (var paramEdit in paramEditorsContainer.EditsEnum.Union(this.paramEditorsContainer.Controls.OfType<GroupPanel>().SelectMany(panel => panel.Editors)))
                {
                    ParamCacheSetItem(paramEdit.FieldName, paramEdit.EditValueAsString);
                }

                // When the lookup fails, the old editors stay on screen and _LastSelectedComponent
                // is unchanged, so the next trigger tries again.
                var xNodes = this.GetProperties();
                if (xNodes != null)
                {
                    this.AddProperties(xNodes);
                }
            }
            finally
            {
                Parent.ResumeLayout(true);
            }
        }

        /// <summary>
        /// Rebuilds all editors from the description: top-level items sorted by PosIndex then Name,
        /// then leftover saved params. E.g. saved {A, B} with described {A}: A fills its editor and
        /// B becomes a Local text editor, while a cache-only C is put back into the cache.
        /// </summary>
        private void AddProperties([NotNull] XElement xNodes)
        {
            _LastSelectedComponent = cmbAscxFile.Text;
            this._ParamsToAdd.Clear();
            // ClearEditor suspends and resumes layout itself, so it runs before this method's own
            // suspensions start.
            this.ClearEditor();
            this.SuspendLayout(Parent);
            this.SuspendLayout(this);
            this.SuspendLayout(paramEditorsContainer);
            try
            {
                var savedParams = this.GetSavedParams();
                #region create ui fields for parameter xml params

                foreach (var item in
                    (from xElement in xNodes.Elements()
                     select new { xElement, item = ExternalAscxItem.ParseXml(xElement) })
                     .OrderBy(c => c.item.PosIndex)
                     .ThenBy(c => c.item.Name)
                     .Select(c => c.item)
                )
                {
                    // Each item is parsed from any child element, with no Item/Group filter at
                    // this level, and starts with indent 0.
                    AddItem(item, savedParams, paramEditorsContainer, 0);
                }

                #endregion
                #region Add local parameters that can exist in value dictionary

                foreach (var param in savedParams.Where(param => !_ParamsToAdd.Contains(param.Key)))
                {
                    // Only params from the stored XML get a visible Local editor; cache-only
                    // values stay hidden but are kept for a later component.
                    if (param.Value.FromOriginal)
                    {
                        AddParam(param.Key, param.Value.Value);
                    }
                    else
                    {
                        ParamCacheSetItem(param.Key, param.Value.Value);
                    }
                }

                #endregion
            }
            finally
            {
                // Resumes every control pushed by the helper, including each editor and group
                // panel created during the build.
                while (_ToResume.Count > 0)
                {
                    _ToResume.Pop().ResumeLayout();
                }
            }
        }

        private void ClearEditor()
        {
            this.Parent.SuspendLayout();
            this.SuspendLayout();
            this.paramEditorsContainer.SuspendLayout();
            try
            {
                paramEditorsContainer.Clear();
            }
            finally
            {
                this.paramEditorsContainer.ResumeLayout(true);
                this.ResumeLayout(true);
                this.Parent.ResumeLayout(true);
            }
        }

        private void SuspendLayout([NotNull] Control control)
        {
            control.SuspendLayout();
            _ToResume.Push(control);
        }

        /// <summary>
        /// Adds an editor for a property, or a GroupPanel with its children built recursively, to
        /// the given container. A property whose Type has no editor is skipped, so its name is not
        /// added to _ParamsToAdd and a saved param with that name later shows up as a Local editor.
        /// </summary>
        private void AddItem([NotNull] ExternalAscxItem item, Dictionary<string, CacheValueInfo> savedParams, [NotNull]FieldEditorsContainerParams container, int indent)
        {
            var property = item as ExternalAscxProperty;
            if (property != null)
            {
                var paramEdit = FieldEditsFactory(property);
                if(paramEdit == null)
                    return;
                
                SuspendLayout(paramEdit);

                paramEdit.CaptionWidth = cPropertyCaptionBaseWidth - indent;
                // Non-Local marks a described property; SaveToData writes only these, and the
                // popup's remove commands ignore them.
                paramEdit.SetFlag("Local", false);
                _ParamsToAdd.Add(property.PropertyName);
                paramEdit.FieldName = property.PropertyName;
                paramEdit.Caption = property.Name;
                // The saved or cached value wins; if the editor rejects it by throwing, the
                // default is tried next, and if that also throws the editor is set to null.
                var setDefault = true;
                try
                {
                    CacheValueInfo cacheValueInfo;
                    if (savedParams.TryGetValue(property.PropertyName, out cacheValueInfo))
                    {
                        paramEdit.EditValueAsString = cacheValueInfo.Value;
                        setDefault = false;
                    }
                }
                catch
                {
                    setDefault = true;
                }
                if (setDefault)
                {
                    try
                    {
                        paramEdit.EditValueAsString = property.DefaultValue;
                    }
                    catch
                    {
                        paramEdit.EditValueAsString = null;
                    }
                }

                try 
                { 
                    // The default is stored so CreateParamXElement can skip unchanged values and
                    // the "set default" popup item can restore it.
                    paramEdit.DefaultValueAsString = property.DefaultValue; 
                }
                catch 
                {
                    paramEdit.DefaultValueAsString = null; 
                }


                container.AddFieldEdit(paramEdit, false, true);
            }
            else
            {
                // A group with an empty name gets a panel without a header; its children are
                // indented 6 more and go into the panel's own container.
                var groupPanel = new GroupPanel
                {
                    Caption = item.Name,
                    HeaderVisible = !string.IsNullOrEmpty(item.Name)
                };
                SuspendLayout(groupPanel);
                SuspendLayout(groupPanel.EditorsContainer);

                var groupItem = item as ExternalAscxGroup;
                if (groupItem != null)
                {
                    foreach (var xchild in groupItem.Childs)
                    {
                        AddItem(xchild, savedParams, groupPanel.EditorsContainer, indent + 6);
                    }
                }
                
                container.AddControl(groupPanel, false);
            }
        }

        /// <summary>
        /// Shows a saved param that the current description does not declare as a plain text editor
        /// at full caption width. The Local flag keeps it out of SaveToData and makes it removable
        /// from the popup.
        /// </summary>
        private void AddParam(string key, string value)
        {
            var paramEdit = new FieldEditBasicText();

            this.SuspendLayout(paramEdit);

            paramEdit.CaptionWidth = cPropertyCaptionBaseWidth; 
            paramEdit.SetFlag("Local", true);
            try
            {
                paramEdit.EditValueAsString = value;
            }
            catch
            {
                paramEdit.EditValueAsString = null;
            }
            paramEdit.FieldName = key;
            paramEdit.Caption = key;
            _ParamsToAdd.Add(key);
            paramEditorsContainer.AddFieldEdit(paramEdit, false, true);
        }

        /// <summary>
        /// Maps the declared Type to an editor; an unknown Type returns null and AddItem skips the
        /// property. Being virtual, a subclass can add types.
        /// </summary>
        protected virtual FieldEditBase FieldEditsFactory(ExternalAscxProperty property)
        {
            FieldEditBase paramEdit = null;
            switch (property.Type)
            {
                case "FieldEdit":
                    var fieldEditIdentifier =
                        property.Element.GetAttribute("FieldEditIdentifier");
                    // An unregistered identifier falls back to a plain text editor, which gets no
                    // FieldEditParams configuration.
                    if (FieldEditorsRegister.Contais(fieldEditIdentifier))
                    {
                        paramEdit = FieldEditorsRegister.Create(fieldEditIdentifier);
                        paramEdit.Configure(property.Element.Element("FieldEditParams"));
                    }
                    else
                    {
                        paramEdit = new FieldEditBasicText();
                    }
                    break;

                case "String":
                    paramEdit = new FieldEditBasicText();
                    break;
                case "Boolean":
                    paramEdit = new FieldEditBasicCheckBox();
                    break;
                case "DateTime":
                    paramEdit = new FieldEditBasicDate { Nullable = false };
                    break;
                case "Int32":
                    paramEdit = new FieldEditBasicInt { Nullable = false };
                    break;
                case "Single":
                case "Double":
                case "Decimal":
                    paramEdit = new FieldEditBasicDecimal { Nullable = false };
                    break;
                case "Enum":
                    // Enum keys become the stored values and their descriptions the shown text.
                    var combo = new FieldEditBasicComboSelect();
                    combo.SetItems(
                        property.EnumValues
                            .Select(pair => new ValueOptionItem { Value = pair.Key, Text = pair.Value })
                            .ToArray(), false, true);
                    paramEdit = combo;
                    break;
            }
            if (paramEdit != null)
            {
                // Editors that support ISupportInitialize get an empty BeginInit/EndInit pair
                // before use.
                var paramEditAsISupportInitialize = paramEdit as ISupportInitialize;
                if (paramEditAsISupportInitialize != null)
                {
                    paramEditAsISupportInitialize.BeginInit();
                    paramEditAsISupportInitialize.EndInit();
                }
            }
            return paramEdit;
        }

        /// <summary>
        /// Builds the case-insensitive value set for a rebuild from the stored Param elements,
        /// marked FromOriginal, then lets the cache override. E.g. stored Title=Old and cached
        /// title=New give Title=New, still FromOriginal; a cached Width with no stored Param is
        /// added with FromOriginal false. A duplicate stored Name makes ToDictionary throw.
        /// </summary>
        private Dictionary<string, CacheValueInfo> GetSavedParams()
        {
            Dictionary<string, CacheValueInfo> savedParams;
            if (_XelParams == null)
            {
                savedParams = new Dictionary<string, CacheValueInfo>(StringComparer.OrdinalIgnoreCase);
            }
            else
            {
                savedParams =
                    _XelParams.Elements("Param")
                              .ToDictionary(aItem => aItem.GetAttribute("Name"), aItem => new CacheValueInfo { Value = aItem.GetAttribute("Value"), FromOriginal = true }, StringComparer.OrdinalIgnoreCase);
            }
            this.UpdateFromCachedValues(savedParams);
            return savedParams;
        }

        private void UpdateFromCachedValues(IDictionary<string, CacheValueInfo> aSavedParams)
        {
            if (_ParamCache != null)
            {
                foreach (var param in _ParamCache)
                {
                    if (aSavedParams.ContainsKey(param.Key))
                    {
                        aSavedParams[param.Key].Value = param.Value;
                    }
                    else
                    {
                        aSavedParams.Add(param.Key, new CacheValueInfo { Value = param.Value});
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the value equals the default by ordinal string comparison, so defaults
        /// are never stored; e.g. value "10" with default "10" writes nothing, and a null value
        /// with a non-null default is written as an empty Value.
        /// </summary>
        private static XElement CreateParamXElement(FieldEditBase aParamEdit)
        {
            if(aParamEdit.EditValueAsString == aParamEdit.DefaultValueAsString)
                return null;

            return new XElement("Param", 
                new XAttribute("Name", aParamEdit.FieldName), 
                new XAttribute("Value", aParamEdit.EditValueAsString ?? String.Empty));
        }

        /// <summary>
        /// Always offers "set default". "Remove unused" appears when any top-level edit is Local
        /// and removes all of them at once. The per-parameter remove appears only on a Local edit.
        /// </summary>
        void ParamEditorsContainerParamEditCommandsPopupBeforeShow(object sender, FieldEditCommandsPopupBeforeShowEventArgs args)
        {
            var paramEditorsContainer = (FieldEditorsContainerParams) sender;

            args.MenuItems.CreateItem(Lang_SetDefault, onItemAction: popupMenuItem => args.Edit.EditValue = args.Edit.DefaultValue);

            if (paramEditorsContainer.EditsEnum.Any(aItem => aItem.HasFlag("Local")))
            {
                args.MenuItems.CreateItem(Lang_RemoveUnused, onItemAction: popupMenuItem => paramEditorsContainer.RemoveControls(paramEditorsContainer.EditsEnum.Where(aControl => aControl.HasFlag("Local")).Cast<Control>().ToArray()));
            }
            if (args.Edit.HasFlag("Local"))
            {
                args.MenuItems.CreateItem(String.Format(Lang_RemoveUnusedParameter, args.Edit.FieldName), onItemAction: item => paramEditorsContainer.RemoveControl(args.Edit));
            }
        }

        private void ParamEditorsContainerParamEditValidateAppearance(object sender, FieldEditNotifyEventArgs e)
        {
            if (e.Edit != null && e.Edit.CaptionControl != null)
            {
                Color? color = null;
                // Edits carrying this flag get a LightPink caption status; every other edit gets
                // null, which is passed on to SetStatusBackColor.
                if (e.Edit.HasFlag("local"))
                {
                    color = Color.LightPink;
                }
                e.Edit.SetStatusBackColor(color);
            }
        }

        private void cmbAscxFile_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The ellipsis button reloads even when the path text is unchanged, so it also serves
            // to refresh the description.
            if (e.Button.Kind == ButtonPredefines.Ellipsis)
            {
                ReloadProperties();
            }
        }

        /// <summary>
        /// Also wired to the combo's Leave event; rebuilds only when the text differs from the last
        /// built path.
        /// </summary>
        private void cmbAscxFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LastSelectedComponent != cmbAscxFile.Text)
            {
                ReloadProperties();
            }
        }

        private void cmbAscxFile_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits a typed path; like the other handlers it reloads only on a changed
            // text.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (_LastSelectedComponent != cmbAscxFile.Text)
                {
                    ReloadProperties();
                }
            }
        }

        private void cmbAscxFile_OnClosed(object sender, ClosedEventArgs e)
        {
            if (_LastSelectedComponent != cmbAscxFile.Text)
            {
                ReloadProperties();
            }
        }

        private void cmbAscxFile_Spin(object sender, SpinEventArgs e)
        {
            // Marking Spin handled stops the combo's own spinning from stepping through the file
            // list.
            e.Handled = true;
        }
    }
}
