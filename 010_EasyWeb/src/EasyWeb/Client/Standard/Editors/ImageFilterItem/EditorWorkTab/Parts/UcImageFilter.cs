/*
 * Edits an image filter as a stack of filter parts held in a parts container, and converts that
 * stack to and from XML through the Content property. Menu clicks create parts by type name and
 * add them to the container. The script menu item is disabled while a script part exists and
 * re-enabled when that part is removed. Change notifications from the parts and the container all
 * go through OnContentChanged, which raises ContentChanged with a flag that says whether the image
 * should be redrawn. An empty Content value yields a single basic canvas part.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DevExpress.XtraBars;
using Tortadex.Application;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;
using EasyWeb.Client.Standard.PartsContainer;
using EasyWeb.Client.Standard.Properties;

using DevExpress.XtraEditors.Repository;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public partial class UcImageFilter : RefsUserControl
    {
        /// <summary>
        /// The bool argument is true when the change should trigger an image refresh; the script
        /// part's text edits pass false.
        /// </summary>
        internal event ContentChangedDelegate ContentChanged;
        #region Public Attributes

        /// <summary>
        /// Reading throws ApplicationException when the container holds no ImageFilterPartBase
        /// parts. Writing adds parts through container.AddPart.
        /// </summary>
        public string Content
        {
            get { return GetXmlContent(); }
            set { SetXmlContent(value); }
        }

        #endregion Public Attributes

        #region Constructor

        public UcImageFilter()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it reads barSubItem3's links and the
            // container that the designer code creates.
            InitializeComponentCustom();
        }

        /// <summary>
        /// It InitializeComponet after call InitializeComponents
        /// </summary>
        private void InitializeComponentCustom()
        {
            #region Looks if there is FrameComplex in Alignment and delete it
            // The links are copied to an array so that removing one does not change the collection
            // being enumerated. The loop stops after the first match, so only one complex-frame
            // link is taken out of the menu. The item itself stays registered in barManager.
            foreach (LinkPersistInfo item in barSubItem3.LinksPersistInfo.OfType<LinkPersistInfo>().ToArray())
            {
                if (item.Item == barFrameComplex)
                {
                    barSubItem3.LinksPersistInfo.Remove(item);
                    break;
                }
            }
            #endregion Looks if there is FrameComplex in Alignment and delete it

            // When a part is removed, it is disposed and a refresh-change is raised. Reordering or
            // other container changes only raise the refresh-change.
            this.container.PartRemoved += new PartRemovedDelegate(this.part_Removed);
            this.container.PartChanged += new Action(this.part_Changed);
        }

        /// <summary>
        /// Enabling or disabling the script part changes the filter result, so the image is
        /// refreshed.
        /// </summary>
        private void scriptPart_EnabledChanged(object sender, EventArgs e)
        {
            this.OnContentChanged(true);
        }

        /// <summary>
        /// Typing in the script only reports the change without a refresh. The redraw waits until
        /// focus leaves the part.
        /// </summary>
        private void scriptPart_ContentChanged()
        {
            this.OnContentChanged(false);
        }

        private void scriptPart_Leave(object sender, EventArgs e)
        {
            this.OnContentChanged(true);
        }

        private void part_ContentChanged()
        {
            this.OnContentChanged(true);
        }

        /// <summary>
        /// Skips the call when no handler is subscribed.
        /// </summary>
        private void OnContentChanged(bool aRefreshImage)
        {
            if (ContentChanged != null)
            {
                ContentChanged(aRefreshImage);
            }
        }

        #endregion Constructor

        #region Event handlers

        #region Shows and removes UC

        #region CreateFilterUC

        /// <summary>
        /// Creates and returns FilterUC - part of ImageFilterUC
        /// </summary>
        private ImageFilterPartBase CreateFilterUC(string aTypeName,
                                                   bool aCloseButtonVisible = true,
                                                   bool aAllowExpandCollapse = true,
                                                   bool aSkipControlVisible = true,
                                                   bool aAllowDragAndDrop = true)
        {
            // An empty name is rejected the same way as null.
            if (string.IsNullOrEmpty(aTypeName))
            {
                throw new ArgumentNullException("aTypeName");
            }

            var uc = ImageFilterPartRegister.CreatePart(aTypeName);
            uc.CloseButtonVisible = aCloseButtonVisible;
            uc.AllowExpandCollapse = aAllowExpandCollapse;
            uc.SkipControlVisible = aSkipControlVisible;
            uc.AllowDragAndDrop = aAllowDragAndDrop;

            // Script parts redraw on Leave and EnabledChanged and not on every edit. All other
            // parts redraw on every content change.
            if (uc is ScriptFilter)
            {
                uc.Leave += new EventHandler(scriptPart_Leave);
                uc.EnabledChanged += new EventHandler(scriptPart_EnabledChanged);
                uc.ContentChanged += new Action(scriptPart_ContentChanged);
            }
            else
            {
                uc.ContentChanged += new Action(part_ContentChanged);
            }
            return uc;
        }

        #endregion

        #region GetBarByPartType

        private DevExpress.XtraBars.BarButtonItem GetBarByPartType(string aTypeName)
        {
            // Only the script type has a single-use menu item. Every other type returns null, so
            // its item stays enabled and can be added repeatedly.
            if(aTypeName == "FilterScript")
            {
                return barScript;
            }
            return null;
        }

        #endregion

        #region ShowFilterUC

        private void ShowFilterUC(string aTypeName)
        {
            ShowFilterUC(aTypeName, null);
        }

        private void ShowFilterUC(string aTypeName, BarButtonItem barItem)
        {
            if (string.IsNullOrEmpty(aTypeName))
            {
                throw new ArgumentNullException("aTypeName");
            }

            var uc = CreateFilterUC(aTypeName);

            // The script item is disabled before its part is added. This keeps a second script
            // part from being created from the menu.
            if (barItem != null)
            {
                barItem.Enabled = false;
            }

            container.AddPart(uc);

            OnContentChanged(true);
        }
        #endregion

        #region part_Removed

        private void part_Removed(ContainerPartControlBase obj)
        {
            HandleRemovedUC(obj);
            part_Changed();
        }

        #endregion

        private void part_Changed()
        {
            OnContentChanged(true);
        }

        #region barButtonItem_ItemClick

        private void barScript_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFilterUC("FilterScript", barScript);
        }

        private void barFrame_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFilterUC("FilterFrameSimple");
        }

        private void barFrameComplex_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFilterUC("FilterFrameComplex");
        }

        private void barWatermark_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFilterUC("FilterWatermark");
        }



        private void barColorFilter_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFilterUC("FilterColor");
        }
        #endregion

        #region part_Removed
        private void HandleRemovedUC(ContainerPartControlBase obj)
        {
            // The only part type tied to a menu item is script, so only its item is re-enabled
            // here. Other parts are just disposed.
            if (obj is ScriptFilter)
            {
                barScript.Enabled = true;
            }

            obj.Dispose();
        }

        #endregion

        #endregion Shows and removes UC

        #region GetXmlContent

        private string GetXmlContent()
        {
            var rootElement = new XElement("ImageFilter");
            var document = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), rootElement);

            // The XML order is the reverse of the container's Parts order. For example, parts [A,
            // B, C] are written as C, B, A.
            ImageFilterPartBase[] parts = container.Parts<ImageFilterPartBase>().AsEnumerable().Reverse().ToArray();
            if (parts.Length == 0)
            {
                // The localized format receives the container type name as {0} and the part base
                // type name as {1}.
                throw new ApplicationException(string.Format((string)Lang_Exception_NoDerivedControl, typeof(PartsContainer.Container).Name, typeof(ImageFilterPartBase).Name));
            }

            foreach (ImageFilterPartBase mode in parts)
            {
                rootElement.Add(mode.GetXContent());
            }

            return document.ToString();
        }

        #endregion GetXmlContent

        #region SetXmlContent

        private void SetXmlContent(string value)
        {
            this.SuspendLayout();
            try
            {
                if (string.IsNullOrEmpty(value))
                {
                    // An empty value adds a basic canvas part with no close button, skip control
                    // or drag-and-drop, but with expand/collapse. The cast throws if the register
                    // returns a different type for this name.
                    var basicProperties = (BasicProperties)CreateFilterUC("CanvasDefinitionBasic", false, true, false, false);
                    
                    container.AddPart(basicProperties);
                    return;
                }

                using (var sr = new System.IO.StringReader(value))
                {
                    // Malformed XML throws here, but the finally block still resumes layout.
                    var document = System.Xml.Linq.XDocument.Load((System.IO.TextReader)sr);

                    // Only direct children of the ImageFilter root are read. Each child becomes
                    // one part, added in document order.
                    foreach (var item in System.Xml.XPath.Extensions.XPathSelectElements(document, "ImageFilter/*"))
                    {
                        if (string.Compare(item.GetAttribute("Type", false), "CanvasDefinitionBasic") == 0)
                        {
                            // A basic canvas element loaded from XML gets all four flags false, so
                            // unlike the empty-value case it also cannot be expanded or collapsed.
                            HandlePropertiesPart(item, false, false, false, false);
                        }
                        else
                        {
                            HandlePropertiesPart(item);
                        }
                    }
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }
        #endregion SetXmlContent

        #region HandlePropertiesPart

        private void HandlePropertiesPart(XElement el, bool aCloseButtonVisible = true, bool aExpandCollapseControlVisible = true, bool aSkipControlVisible = true, bool aAllowDragAndDrop = true)
        {
            string type = el.GetAttribute("Type");

            var control = CreateFilterUC(type, aCloseButtonVisible, aExpandCollapseControlVisible, aSkipControlVisible, aAllowDragAndDrop);
            // Loading a script part also disables its menu item, so the single-instance rule holds
            // after Content is set.
            var barItemDisabled = GetBarByPartType(type);
            if(barItemDisabled != null)
            {
                barItemDisabled.Enabled = false;
            }
            // The part's state is filled in from the XML element before the part is placed in the
            // container.
            control.SetXContent(el);

            container.AddPart(control);
        }
        #endregion HandlePropertiesPart

        #region barStaticItemExColAll

        private void barStaticItemExColAl_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Both expand and collapse items share this handler. The collapse item passes true and
            // the expand item passes false.
            container.ExpandCollapseAllParts(e.Item == barSubItemCollapseAll);
        }
        #endregion barStaticItemExColAll



        private void UcImageFilter_Load(object sender, EventArgs e)
        {
            // At runtime the bar controller is replaced by the shared instance. In design mode the
            // one assigned in InitializeComponent is kept.
            if (!TortadexApplication.DesignMode)
            {
                barManager.Controller = Tortadex.SharedItems.SharedResources.Instance.BarAndDockingControllerMain;
            }
        }

        #endregion Event handlers



    }
}
