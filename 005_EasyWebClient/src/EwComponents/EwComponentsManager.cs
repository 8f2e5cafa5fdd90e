/*
 * Converts page text between two forms. In the stored form each component is an <EwComponent
 * ...>...</EwComponent> block; in the WYSIWYG form it is a non-editable div or span with an
 * EwComponentGuid attribute, holding a preview and the stored block inside an HTML comment.
 * Component data lives in ComponentsData, and an InstanceInfo wrapper is cached per Guid in
 * _ComponentsInfo; both are cleared together whenever the data set is replaced or reloaded. Editor
 * interaction (popup menus, the element path, double clicks) finds the nearest component element,
 * reads its Guid and hands it to the matching InstanceInfo. That wrapper runs the commands, writes
 * results back into the element and raises the change and delete events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using EasyWeb.Client.Components.HtmlEditor;
using EasyWeb.Interfaces.EwComponents;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using EasyWeb.Interfaces;
using EasyWeb.Client.Properties;

namespace EasyWeb.Client.EwComponents
{
    public class EwComponentsManager : IHtmlEditorInteraction
    {
        public event EwComponentsManager.AfterComponentChangeHandler AfterComponentDelete;

        /// <summary>
        /// Raised by InstanceInfo after it removes a component, so handlers get a wrapper whose
        /// ComponentData has already been taken out of ComponentsData.
        /// </summary>
        internal void DoAfterComponentDelete(EwComponentsManager.InstanceInfo aInstanceInfo)
        {
            if (AfterComponentDelete != null)
                AfterComponentDelete(aInstanceInfo);
        }

        public event AfterComponentChangeHandler AfterComponentChange;

        internal void DoAfterComponentChange(EwComponentsManager.InstanceInfo aInstanceInfo)
        {
            if (AfterComponentChange != null)
                AfterComponentChange(aInstanceInfo);
        }

        private EwComponentsData _ComponentsData = new EwComponentsData();

        public EwComponentsData ComponentsData
        {
            get
            {
                return this._ComponentsData;
            }
            set
            {
                // Replacing the data set discards every cached wrapper and builds one InstanceInfo
                // per component, keyed by Guid; two components with the same Guid would make
                // Dictionary.Add throw.
                this._ComponentsData = value;
                this._ComponentsInfo.Clear();
                foreach (EwComponentData aComponentData in this._ComponentsData)
                    this._ComponentsInfo.Add(aComponentData.Guid, new EwComponentsManager.InstanceInfo(this, aComponentData));
            }
        }

        public EditLinksTranslator EditLinksTranslator { get; set; }

        public Zenrilin.Windows.Forms.Html.HtmlEditor.HtmlEditor HtmlEditor { get; set; }

        /// <summary>
        /// One wrapper per component Guid; wrappers keep state such as the current in-place
        /// element, so lookups must reuse the cached one rather than build a new one.
        /// </summary>
        private readonly Dictionary<Guid, EwComponentsManager.InstanceInfo> _ComponentsInfo = new Dictionary<Guid, EwComponentsManager.InstanceInfo>();

        /// <summary>
        /// Returns the cached wrapper, or creates and caches one for a component that the data
        /// indexer finds. Returns null when the data indexer yields nothing, which every caller
        /// here treats as nothing to do.
        /// </summary>
        public EwComponentsManager.InstanceInfo GetComponentDataInstanceInfo(Guid aGuid)
        {
            EwComponentsManager.InstanceInfo instanceInfo;
            this._ComponentsInfo.TryGetValue(aGuid, out instanceInfo);
            if (instanceInfo != null)
                return instanceInfo;

            EwComponentData ewComponentData = this._ComponentsData[aGuid];
            if (ewComponentData != null)
            {
                instanceInfo = new EwComponentsManager.InstanceInfo(this, ewComponentData);
                this._ComponentsInfo.Add(ewComponentData.Guid, instanceInfo);
            }
            return instanceInfo;
        }

        public void DataLoadFromNamedFile(NamedDataFiles aDataFiles, string aDataName)
        {
            // Data and wrapper cache are cleared first, so a missing named file, empty content or
            // a document without a Components root leaves an empty component set. Malformed XML
            // throws from XDocument.Parse after the clear.
            this._ComponentsData.Clear();
            this._ComponentsInfo.Clear();
            NamedDataFile namedDataFile = aDataFiles[aDataName];
            if (namedDataFile != null)
            {
                string dataAsString = namedDataFile.DataAsString;
                if (!string.IsNullOrEmpty(dataAsString))
                {
                    XElement element = XDocument.Parse(dataAsString).Element((XName)"Components");
                    if (element != null)
                        this._ComponentsData.LoadComponentsFromXml(element);
                }
            }
        }

        /// <summary>
        /// Writes every component under a single Components root, the same root
        /// DataLoadFromNamedFile looks for, and stores the document text as text/xml under the
        /// given name.
        /// </summary>
        public void DataSaveToNamedFile(NamedDataFiles aDataFiles, string aDataName)
        {
            XDocument xdocument = new XDocument();
            XElement xelement = new XElement((XName)"Components");
            xdocument.Add(xelement);
            this._ComponentsData.SaveComponentsToXml(xelement, false);
            aDataFiles.SetFile(aDataName, xdocument.ToString(), "text/xml");
        }

        public string ConvertTextToWysiwygEditWithParseComponents(string aTextContent)
        {
            // Previews are built through EditLinksTranslator, so conversion refuses to start
            // without it.
            if (this.EditLinksTranslator == null)
                throw new Exception(Properties.Resources.Exception_EwComponentsManager_ConvertTextToWysiwygEditWithParseComponents);

            StringBuilder stringBuilder = new StringBuilder();
            int startIndex = 0;
            // Case-insensitive and single-line, so blocks may span lines. The body is matched
            // lazily, so a block ends at the first closing tag after its start, and an inner
            // block's closing tag ends the outer match.
            foreach (System.Text.RegularExpressions.Match match in new System.Text.RegularExpressions.Regex("<EwComponent([^>]*?)>(.*?)</EwComponent>", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase).Matches(aTextContent))
            {
                // Text between blocks is copied unchanged, with startIndex marking the end of the
                // previous match. For 'a<EwComponent x>y</EwComponent>b' the loop appends 'a' and
                // then the rendered component, and the code after the loop appends 'b'.
                string textBefore = aTextContent.Substring(startIndex, match.Index - startIndex);
                stringBuilder.Append(textBefore);
                // Each block is added to ComponentsData as a new in-place component and rendered
                // at once; no element is passed, so only the HTML string is produced.
                string componentHtml = this.GetEwComponentWysiwygContent(this._ComponentsData.AddInplaceComponent(match.ToString()), null);
                stringBuilder.Append(componentHtml);
                startIndex = match.Index + match.Length;
            }
            string textAfter = aTextContent.Substring(startIndex);
            stringBuilder.Append(textAfter);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Builds the WYSIWYG markup for one component. When an existing element is given, it also
        /// restyles that element and replaces its inner HTML in place, keeping the element's own
        /// tag name. The returned string is the outer opening tag, the inner wrapper with content
        /// and data comment, and the outer closing tag; the element update uses only the inner
        /// part.
        /// </summary>
        private string GetEwComponentWysiwygContent(EwComponentData aComponentData, IHTMLElement aComponentElementToUpdate)
        {
            if (this.EditLinksTranslator == null)
                throw new Exception(Properties.Resources.Exception_EwComponentsManager_ConvertTextToWysiwygEditWithParseComponents);
            EwComponentTypeInfo componentInfo = null;
            EwComponentPreviewData ewComponentPreviewData = null;
            // Block is used when the data failed to load, the type is not registered or the type
            // has no editor.
            EwComponentInplaceStyle ewComponentInplaceStyle = EwComponentInplaceStyle.Block;
            if (aComponentData.LoadedSucessfully)
            {
                componentInfo = EwComponentsTypesRegister.FindComponentInfo(aComponentData.ComponentType);
                if (componentInfo != null && componentInfo.Editor != null)
                {
                    ewComponentPreviewData = componentInfo.Editor.CreateWysiwygPreview(aComponentData, this.EditLinksTranslator);
                    ewComponentInplaceStyle = componentInfo.Editor.InplaceStyle;
                }
            }
            // When no editor produced a preview, an empty preview object is used, so the reads of
            // PreviewInfo, ErrorText and Content below need no null checks.
            if (ewComponentPreviewData == null)
                ewComponentPreviewData = new EwComponentPreviewData();

            string backgroundColor = "#DDD";
            string color = "#000";
            string borderColor = "#222";
            // A component that failed to load or whose type is not registered gets a red
            // background and border colour.
            if (!aComponentData.LoadedSucessfully || componentInfo == null)
                backgroundColor = "#FDD";
            if (!aComponentData.LoadedSucessfully || componentInfo == null)
                borderColor = "#F00";

            string tagName = "div";
            string outerStyle = string.Empty;
            string innerStyle = string.Empty;
            if (ewComponentInplaceStyle == EwComponentInplaceStyle.Block)
            {
                // Block components take the stored in-place size: width '200px' and height '100px'
                // give 'width: 200px; height: 100px;'. The min sizes keep the box at least 24 by
                // 24 pixels.
                outerStyle = string.Format("display: block; position: relative; min-width: 24px; min-height: 24px; overflow: hidden; width: {0}; height: {1};", aComponentData.InplaceWidth, aComponentData.InplaceHeight);
                innerStyle = string.Format("width: 100%; height: 100%; color: {1}; background-color: {0};", backgroundColor, color, borderColor);
                tagName = "div";
                if (aComponentElementToUpdate != null)
                {
                    aComponentElementToUpdate.style.SetDisplay("block");
                    aComponentElementToUpdate.style.SetOverflow("hidden");
                    aComponentElementToUpdate.style.SetWidth(aComponentData.InplaceWidth);
                    aComponentElementToUpdate.style.SetHeight(aComponentData.InplaceHeight);
                    // The updated element keeps its own tag, and the inner wrapper reuses it. The
                    // reverse regex requires the inner and outer tags to be the same.
                    tagName = aComponentElementToUpdate.tagName.ToLower();
                }
            }
            else if (ewComponentInplaceStyle == EwComponentInplaceStyle.Inline)
            {
                // Inline components ignore the stored size. When updating, the element's width and
                // height are set to auto and its overflow is cleared.
                outerStyle = "display: inline; position: relative; min-width: 24px; min-height: 24px;";
                innerStyle = "display: inline;";
                tagName = "span";
                if (aComponentElementToUpdate != null)
                {
                    aComponentElementToUpdate.style.SetDisplay("inline");
                    aComponentElementToUpdate.style.SetOverflow(null);
                    aComponentElementToUpdate.style.SetWidth("auto");
                    aComponentElementToUpdate.style.SetHeight("auto");
                    tagName = aComponentElementToUpdate.tagName.ToLower();
                }
            }
            // Float goes into the outer style for new markup and onto the element when updating;
            // None clears any float left on the element.
            switch (aComponentData.Float)
            {
                case EwComponentFloat.Left:
                    outerStyle = outerStyle + " float: left;";
                    if (aComponentElementToUpdate != null)
                    {
                        aComponentElementToUpdate.style.SetStyleFloat("left");
                        break;
                    }
                    break;
                case EwComponentFloat.Right:
                    outerStyle = outerStyle + " float: right;";
                    if (aComponentElementToUpdate != null)
                    {
                        aComponentElementToUpdate.style.SetStyleFloat("right");
                        break;
                    }
                    break;
                case EwComponentFloat.None:
                    if (aComponentElementToUpdate != null)
                    {
                        aComponentElementToUpdate.style.SetStyleFloat(null);
                        break;
                    }
                    break;
            }
            StringBuilder innerHtml = new StringBuilder();
            // The EwComponentGuid attribute is what IsEwComponentElement and the reverse regex
            // look for. The style text sits inside single quotes, so none of the inserted styles
            // may contain one.
            string openingTag = string.Format("<{0} EwComponentGuid='{1}' ContentEditable='false' Style='" + outerStyle + "'>", tagName, aComponentData.Guid);
            innerHtml.Append(string.Format("<{0} Style='" + innerStyle + "' >", tagName));
            if (aComponentData.LoadedSucessfully)
            {
                // The caption shows the component name followed by the registered type name, or by
                // the raw type string when the type is not registered.
                string captionHtml = componentInfo == null ? aComponentData.Name + " ( " + aComponentData.ComponentType + " )<br />" : aComponentData.Name + " ( " + componentInfo.Name + " )<br />";
                // PreviewInfo decides where the caption goes. Before puts it above the content.
                // Overlay and OverlayFullWidth lay it over the top-left corner, the second at full
                // width. Any other value shows only the error text.
                switch (ewComponentPreviewData.PreviewInfo)
                {
                    default:
                        innerHtml.Append("<span style='display: block; padding: 5px; font-size: 9px; font-family: Arial; color: #F00;'>");
                        innerHtml.Append(ewComponentPreviewData.ErrorText);
                        innerHtml.Append("</span>");
                        break;
                    case EwComponentPreviewInfo.Before:
                        innerHtml.Append("<span style='display: block; padding: 5px; font-size: 9px; font-family: Arial; background-color: #666; color: #FFF; height: 18px;'>");
                        innerHtml.Append(captionHtml);
                        innerHtml.Append("</span>");
                        if (!string.IsNullOrEmpty(ewComponentPreviewData.ErrorText))
                        {
                            innerHtml.Append("<span style='display: block; padding: 5px; font-size: 9px; font-family: Arial; color: #F00;'>");
                            innerHtml.Append(ewComponentPreviewData.ErrorText);
                            innerHtml.Append("</span>");
                        }
                        break;
                    case EwComponentPreviewInfo.OverlayFullWidth:
                        innerHtml.Append("<span style='display: block; padding: 5px; font-size: 9px; font-family: Arial; z-index: 10; position: absolute; top: 0px; left: 0px; background-color: #666; color: #FFF; width: 100%;'>");
                        innerHtml.Append(captionHtml);
                        if (!string.IsNullOrEmpty(ewComponentPreviewData.ErrorText))
                        {
                            innerHtml.Append("<span display: block; padding: 5px; style='font-size: 9px; font-family: Arial; color: #F00;'>");
                            innerHtml.Append(ewComponentPreviewData.ErrorText);
                            innerHtml.Append("</span>");
                        }
                        innerHtml.Append("</span>");
                        break;
                    case EwComponentPreviewInfo.Overlay:
                        innerHtml.Append("<span style='display: block; padding: 5px; font-size: 9px; font-family: Arial; z-index: 10; position: absolute; top: 0px; left: 0px; background-color: #666; color: #FFF;'>");
                        innerHtml.Append(captionHtml);
                        if (!string.IsNullOrEmpty(ewComponentPreviewData.ErrorText))
                        {
                            innerHtml.Append("<span display: block; padding: 5px; style='font-size: 9px; font-family: Arial; color: #F00;'>");
                            innerHtml.Append(ewComponentPreviewData.ErrorText);
                            innerHtml.Append("</span>");
                        }
                        innerHtml.Append("</span>");
                        break;
                }
                // InfoText content is wrapped as styled plain text; every other content type is
                // inserted as HTML unchanged.
                if (ewComponentPreviewData.ContentType == EwComponentPreviewContentType.InfoText)
                {
                    innerHtml.Append("<span style='display: block; padding: 5px; font-size: 11px; font-family: Arial; color: #000;'>");
                    innerHtml.Append(ewComponentPreviewData.Content);
                    innerHtml.Append("</span>");
                }
                else
                    innerHtml.Append(ewComponentPreviewData.Content);
            }
            else
            {
                innerHtml.Append("<div style='font-size: 9px; color: #F00;'>");
                innerHtml.Append(aComponentData.LoadError);
                innerHtml.Append("</div>");
            }
            // The component's serialized data is stored in this comment just before the inner
            // wrapper closes. ConvertTextToTextEditWithInjectComponentsInternal reads the data
            // back from exactly this comment, so these markers must keep matching its regex.
            innerHtml.Append("<!--EwComponent ");
            innerHtml.Append(aComponentData.DataAsString);
            innerHtml.Append(" EwComponent-->");
            string closingTag = string.Format("</{0}>", tagName);
            innerHtml.Append(closingTag);
            // When updating, only the element's contents are replaced, so the element keeps its
            // place in the document; its Guid attribute is rewritten from the data.
            if (aComponentElementToUpdate != null)
            {
                aComponentElementToUpdate.innerHTML = innerHtml.ToString();
                aComponentElementToUpdate.SetAttribute("EwComponentGuid", aComponentData.Guid.ToString(), 0);
            }
            return openingTag + innerHtml + closingTag;
        }

        public string ConvertTextToTextEditWithInjectComponents(string aTextContent)
        {
            return this.ConvertTextToTextEditWithInjectComponentsInternal(aTextContent, null);
        }

        /// <summary>
        /// Replaces each rendered component element with the component's stored text. With no
        /// component to update, every match gets a fresh EwComponentData. With one, only the match
        /// whose Guid equals that component's Guid is written into it; other matches contribute
        /// nothing to the output, while the text between matches is still copied.
        /// </summary>
        private string ConvertTextToTextEditWithInjectComponentsInternal(string aTextContent, EwComponentData aComponentDataToUpdate)
        {
            StringBuilder stringBuilder = new StringBuilder();
            int startIndex = 0;
            // Matches an outer div or span whose EwComponentGuid attribute uses either quote
            // style. After it must come an inner element with the same tag, then anything up to
            // the HTML comment holding an <EwComponent>...</EwComponent> block, then two closing
            // tags of that tag. The outer attributes before and after the Guid are captured for
            // reading the size.
            foreach (System.Text.RegularExpressions.Match match in new System.Text.RegularExpressions.Regex("<(div|span)\\s(?<div1att1>[^>]*?)EwComponentGuid=([\"'])(?<guid>.*?)\\2(?<div1att2>.*?)>\\s*?<\\1(?<div2att>[^>]*?)>.*?<!--\\s*?EwComponent\\s*?(?<componentData><EwComponent.*?</EwComponent>)\\s*?EwComponent\\s*?-->\\s*?</\\1>\\s*?</\\1>", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase).Matches(aTextContent))
            {
                string textBefore = aTextContent.Substring(startIndex, match.Index - startIndex);
                stringBuilder.Append(textBefore);
                // A failure while handling one match writes an error text from resources in its
                // place, and the loop goes on with the next match.
                try
                {
                    EwComponentData ewComponentData = null;
                    if (aComponentDataToUpdate == null)
                    {
                        ewComponentData = new EwComponentData();
                    }
                    else
                    {
                        Guid? nullable;
                        try
                        {
                            // A Guid attribute that cannot be parsed leaves the match without
                            // data, so nothing is written for it.
                            nullable = new Guid?(new Guid(match.Groups["guid"].Value));
                        }
                        catch
                        {
                            nullable = new Guid?();
                        }
                        if (nullable.HasValue)
                        {
                            Guid guid = aComponentDataToUpdate.Guid;
                            Guid? nullable2 = nullable;
                            if (guid == nullable2.GetValueOrDefault() && nullable2.HasValue)
                                ewComponentData = aComponentDataToUpdate;
                        }
                    }
                    if (ewComponentData != null)
                    {
                        // The data comes from the comment, and the size is then read from the live
                        // outer attributes, so size changes made on the element take priority over
                        // the size stored in the data.
                        ewComponentData.DataAsString = match.Groups["componentData"].Value;
                        string input = match.Groups["div1att1"].Value + " " + match.Groups["div1att2"].Value;
                        // Any 'inline' in the outer attributes, such as display: inline, clears
                        // the stored size.
                        if (input.ToLower().Contains("inline"))
                        {
                            ewComponentData.InplaceWidth = string.Empty;
                            ewComponentData.InplaceHeight = string.Empty;
                        }
                        else
                        {
                            // Reads each name: value pair that ends in a quote or semicolon.
                            // min-width and min-height match the pattern but the switch ignores
                            // them. For 'width: 200px; height: 50%;' the width becomes '200px' and
                            // the height '50%'. A value such as auto does not match, so the size
                            // already in the data stays as it is.
                            foreach (System.Text.RegularExpressions.Match match2 in new System.Text.RegularExpressions.Regex("(?<name>min-height|min-width|height|width):\\s*?(?<value>[0-9px%.]*)[\"\";']", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase).Matches(input))
                            {
                                string lower = match2.Groups["name"].Value.ToLower();
                                if (lower != null)
                                {
                                    switch (lower)
                                    {
                                        case "height":
                                            ewComponentData.InplaceHeight = match2.Groups["value"].Value;
                                            break;
                                        case "width":
                                            ewComponentData.InplaceWidth = match2.Groups["value"].Value;
                                            break;
                                    }
                                }
                            }
                        }
                        // The matched element markup is replaced in the output by the data
                        // serialized with GetDataAsString(true).
                        stringBuilder.Append(ewComponentData.GetDataAsString(true));
                    }
                }
                catch
                {
                    stringBuilder.Append(Properties.Resources.EwComponentsManager_ConvertTextToTextEditWithInjectComponentsInternal_Error);
                }
                startIndex = match.Index + match.Length;
            }
            string textAfter = aTextContent.Substring(startIndex);
            stringBuilder.Append(textAfter);
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Walks the selection's ancestors in the order given and returns the first component
        /// element, or null if none is one.
        /// </summary>
        private IHTMLElement GetEwComponentElement(HtmlSelectionInfo aSelectionInfo)
        {
            foreach (IHTMLElement aHtmlElement in aSelectionInfo.Ancestors)
            {
                if (EwComponentsManager.IsEwComponentElement(aHtmlElement))
                    return aHtmlElement;
            }
            return null;
        }

        /// <summary>
        /// An element counts as a component only if it is a div or span, in any letter case, with a
        /// non-empty EwComponentGuid attribute.
        /// </summary>
        private static bool IsEwComponentElement(IHTMLElement aHtmlElement)
        {
            string tagName = aHtmlElement.tagName;
            return (System.StringComparer.OrdinalIgnoreCase.Compare(tagName, "div") == 0 || System.StringComparer.OrdinalIgnoreCase.Compare(tagName, "span") == 0) && !string.IsNullOrEmpty(Convert.ToString(aHtmlElement.GetAttribute("EwComponentGuid", 2)));
        }

        /// <summary>
        /// A missing or empty attribute gives null, while a value that is not a valid Guid throws
        /// from the Guid constructor.
        /// </summary>
        private static Guid? GetEwComponentElementGuid(IHTMLElement aHtmlElement)
        {
            Guid? nullable = new Guid?();
            string str = Convert.ToString(aHtmlElement.GetAttribute("EwComponentGuid", 2));
            if (!string.IsNullOrEmpty(str))
                nullable = new Guid?(new Guid(str));
            return nullable;
        }

        /// <summary>
        /// Adds the component's menu items only when the selection is inside a component element
        /// whose Guid has a wrapper; if any lookup fails, nothing is added.
        /// </summary>
        public void ConstructPopupMenu(Zenrilin.Windows.Forms.PopupMenuItems aMenuItems, HtmlSelectionInfo aSelection)
        {
            IHTMLElement ewComponentElement = this.GetEwComponentElement(aSelection);
            if (ewComponentElement == null)
                return;
            Guid? ewComponentElementGuid = EwComponentsManager.GetEwComponentElementGuid(ewComponentElement);
            if (!ewComponentElementGuid.HasValue)
                return;
            EwComponentsManager.InstanceInfo componentDataInstanceInfo = this.GetComponentDataInstanceInfo(ewComponentElementGuid.Value);
            if (componentDataInstanceInfo == null)
                return;
            componentDataInstanceInfo.PopupCreateEditComponentInplace(aMenuItems, ewComponentElement);
        }

        /// <summary>
        /// A component element shows up in the element path as a single item with ContinuePath off
        /// and commands enabled. Its menu is built on demand by RetPopupMenuConstruct from the
        /// element stored on the item.
        /// </summary>
        public HtmlElementPathItemInfo GetHtmlElementPathItem(IHTMLElement aElement, HtmlSelectionInfo aSelectionInfo)
        {
            if (EwComponentsManager.IsEwComponentElement(aElement))
            {
                HtmlElementPathItemInfo pathItemInfo = new HtmlElementPathItemInfo()
                {
                    NameDisplay = Properties.Resources.EwComponentsManager_GetHtmlElementPathItem_Komponenta,
                    ContinuePath = false,
                    HasCommands = true,
                    ToolTip = Properties.Resources.EwComponentsManager_GetHtmlElementPathItem_ToolTip
                };
                pathItemInfo.PopupMenuConstruct += new HtmlElementPathItemPopupMenuConstructHandler(this.RetPopupMenuConstruct);
                pathItemInfo.Element = aElement;
                return pathItemInfo;
            }
            return null;
        }

        public int GetDoubleClickPriority(HtmlSelectionInfo aSelectionInfo)
        {
            return this.GetEwComponentElement(aSelectionInfo) == null ? -1 : 100;
        }

        /// <summary>
        /// Uses the same lookup as ConstructPopupMenu; InplaceDoubleClick binds the found element
        /// to the wrapper before the editor opens.
        /// </summary>
        public void DoDoubleClick(HtmlSelectionInfo aSelectionInfo)
        {
            IHTMLElement ewComponentElement = this.GetEwComponentElement(aSelectionInfo);
            if (ewComponentElement == null)
                return;
            Guid? ewComponentElementGuid = EwComponentsManager.GetEwComponentElementGuid(ewComponentElement);
            if (!ewComponentElementGuid.HasValue)
                return;
            EwComponentsManager.InstanceInfo componentDataInstanceInfo = this.GetComponentDataInstanceInfo(ewComponentElementGuid.Value);
            if (componentDataInstanceInfo == null)
                return;
            componentDataInstanceInfo.InplaceDoubleClick(ewComponentElement);
        }

        private void RetPopupMenuConstruct(Zenrilin.Windows.Forms.PopupMenuItems aMenuItems, HtmlElementPathItemInfo aHtmlElementPathItemInfo)
        {
            Guid? ewComponentElementGuid = EwComponentsManager.GetEwComponentElementGuid(aHtmlElementPathItemInfo.Element);
            if (!ewComponentElementGuid.HasValue)
                return;
            EwComponentsManager.InstanceInfo componentDataInstanceInfo = this.GetComponentDataInstanceInfo(ewComponentElementGuid.Value);
            if (componentDataInstanceInfo == null)
                return;
            componentDataInstanceInfo.PopupCreateEditComponentInplace(aMenuItems, aHtmlElementPathItemInfo.Element);
        }

        internal void UpdateComponentElementFromData(EwComponentData aComponentData, IHTMLElement aComponentElement)
        {
            // Both sync methods do nothing without an element or while HtmlEditor is unset.
            if (aComponentElement == null || this.HtmlEditor == null)
                return;
            this.GetEwComponentWysiwygContent(aComponentData, aComponentElement);
        }

        internal void UpdateDataFromComponentElement(EwComponentData aComponentData, IHTMLElement aComponentElement)
        {
            if (aComponentElement == null || this.HtmlEditor == null)
                return;
            // Called for its effect on aComponentData only; the converted text is discarded.
            this.ConvertTextToTextEditWithInjectComponentsInternal(aComponentElement.outerHTML, aComponentData);
        }

        public event EventHandler Changed;

        internal void DoChanged()
        {
            if (this.Changed != null)
                this.Changed(this, new EventArgs());
        }

        /// <summary>
        /// Wraps one component for editor commands. InplaceHtmlElement is the element that the last
        /// in-place menu or double click came from. Commands use it to keep the element and the
        /// data in step, and while it is null they act on the data only.
        /// </summary>
        public class InstanceInfo
        {
            public EwComponentsManager ComponentsManager { get; protected set; }

            public EwComponentData ComponentData { get; protected set; }

            public IHTMLElement InplaceHtmlElement { get; protected set; }

            /// <summary>
            /// Looked up through the type register on every read; null when the component's type is
            /// not registered.
            /// </summary>
            public IEwComponentEditor Editor
            {
                get
                {
                    EwComponentTypeInfo componentInfo = EwComponentsTypesRegister.FindComponentInfo(this.ComponentData.ComponentType);
                    if (componentInfo != null)
                        return componentInfo.Editor;
                    return null;
                }
            }

            public InstanceInfo(EwComponentsManager aComponentsManager, EwComponentData aComponentData)
            {
                this.ComponentsManager = aComponentsManager;
                this.ComponentData = aComponentData;
            }

            internal void PopupCreateEditComponent(Zenrilin.Windows.Forms.PopupMenuItems aMenuItems)
            {
                this.InplaceHtmlElement = null;
                this.PopupCreateEditComponentInternal(aMenuItems);
            }

            internal void PopupCreateEditComponentInplace(Zenrilin.Windows.Forms.PopupMenuItems aMenuItems, IHTMLElement aComponentElement)
            {
                this.InplaceHtmlElement = aComponentElement;
                this.PopupCreateEditComponentInternal(aMenuItems);
            }

            /// <summary>
            /// Items are added in a fixed order: Edit when the editor can use its editor control,
            /// then the editor's own items, then Delete when the user may delete. Every item shares
            /// one handler, which tells them apart by the item's tag.
            /// </summary>
            private void PopupCreateEditComponentInternal(Zenrilin.Windows.Forms.PopupMenuItems aMenuItems)
            {
                if (this.Editor == null)
                    return;
                if (this.Editor.CanEditByEditorControl)
                    aMenuItems.CreateItem(Properties.Resources.InstanceInfo_PopupCreateEditComponentInternal_Edit, new Zenrilin.Windows.Forms.OnPopupItemActionHandler(this.pi_OnEditComponentExecute), "edit_component", (System.Drawing.Image)Icons.ActionImages.Edit).DividerAfter = true;
                this.Editor.PopupBuildMenu(this.ComponentData, aMenuItems, new Zenrilin.Windows.Forms.OnPopupItemActionHandler(this.pi_OnEditComponentExecute));
                if (!this.Editor.CanDeleteByUser)
                    return;
                aMenuItems.CreateItem(Properties.Resources.InstanceInfo_PopupCreateEditComponentInternal_Delete, new Zenrilin.Windows.Forms.OnPopupItemActionHandler(this.pi_OnEditComponentExecute), "delete", (System.Drawing.Image)Icons.ActionImages.Delete).DividerBefore = true;
            }

            protected void pi_OnEditComponentExecute(Zenrilin.Windows.Forms.IPopupMenuItem aPopupMenuItem)
            {
                bool flag = false;
                // Items whose tag is not a string are ignored.
                if (!(aPopupMenuItem.Tag is string))
                    return;
                string y = Convert.ToString(aPopupMenuItem.Tag);
                if (System.StringComparer.OrdinalIgnoreCase.Compare(y, "edit_component") == 0)
                {
                    this.CommandEditComponent();
                    flag = true;
                }
                if (System.StringComparer.OrdinalIgnoreCase.Compare(y, "delete") == 0)
                {
                    this.CommandDeleteComponent();
                    flag = true;
                }
                // Tags other than edit_component and delete go to the editor's DoCommandAction;
                // when it returns true, the element is rendered again from the data.
                if (flag || !this.Editor.DoCommandAction(this.ComponentData, y))
                    return;
                this.InplaceUpdateComponentElementFromData();
            }

            /// <summary>
            /// Reads the element's current state into the data first, so the editor starts from the
            /// size set in the page. Only when ExecuteComponentEditor returns true is the element
            /// rendered again and are the change events raised.
            /// </summary>
            private void CommandEditComponent()
            {
                this.InplaceUpdateDataFromComponentElement();
                if (EwComponentsHelper.ExecuteComponentEditor(this.ComponentData))
                {
                    this.InplaceUpdateComponentElementFromData();
                    this.ComponentsManager.DoAfterComponentChange(this);
                    this.ComponentsManager.DoChanged();
                }
            }

            /// <summary>
            /// Clearing outerHTML removes the element from the document. The data is removed by
            /// Guid, then the delete event fires before the general Changed event.
            /// </summary>
            private void CommandDeleteComponent()
            {
                if (this.InplaceHtmlElement != null)
                    this.InplaceHtmlElement.outerHTML = string.Empty;
                this.ComponentsManager.ComponentsData.Remove(this.ComponentData.Guid);
                this.ComponentsManager.DoAfterComponentDelete(this);
                this.ComponentsManager.DoChanged();
            }

            private void InplaceUpdateComponentElementFromData()
            {
                if (this.InplaceHtmlElement == null)
                    return;
                this.ComponentsManager.UpdateComponentElementFromData(this.ComponentData, this.InplaceHtmlElement);
            }

            private void InplaceUpdateDataFromComponentElement()
            {
                if (this.InplaceHtmlElement == null)
                    return;
                this.ComponentsManager.UpdateDataFromComponentElement(this.ComponentData, this.InplaceHtmlElement);
            }

            /// <summary>
            /// A double click binds the wrapper to the clicked element and opens the editor
            /// straight away.
            /// </summary>
            public void InplaceDoubleClick(IHTMLElement aComponentElement)
            {
                this.InplaceHtmlElement = aComponentElement;
                this.CommandEditComponent();
            }
        }

        public delegate void AfterComponentChangeHandler(EwComponentsManager.InstanceInfo aInstanceInfo);
    }
}
