/*
 * Base class for one image-filter processor panel: it turns its settings into a "PartProcessor"
 * XML element and back, and tells listeners when the user changes anything. SetXContent checks the
 * element's name and Type attribute against ProcessorTypeName, applies the Skip flag to Enabled,
 * then passes the element to the SetControlValues override. GetXContent builds the element with
 * Type and, except for BasicProperties, Priority and Skip, then lets GetControlValues add the
 * subclass's own data. The protected helpers convert alpha, colors and enum combo selections
 * between editor controls and XML attributes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraEditors;

using EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.CommonControls;
using EasyWeb.Client.Standard.PartsContainer;
using Tortadex.Application;
using Tortadex.SharedItems;
using System.Resources;
using Zenrilin.Localization;
using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Xml;
using EasyWeb.Client.Components;
using Zenrilin.Windows.Forms.DevExpress;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public class ImageFilterPartBase : ContainerPartControlBase
    {
        #region - Internal fields -
        /// <summary>
        /// Backing cache that subclasses may use to hold their ProcessorTypeName value.
        /// </summary>
        protected string _ProcessorTypeName;
        #endregion

        #region - Privates fields -
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Exception_MissingAttribute;
        private LocalizableString Lang_Attribute_Empty;
        private LocalizableString Lang_Exception_InvalidAttribute;
        private LocalizableString localizableString4;
        private LocalizableString Lang_Exception_InvalidElement;
        #endregion
        #region - Events -
        public event Action ContentChanged;
        #endregion
        #region - Protected methods overridables -
        /// <summary>
        /// Must match the Type attribute exactly, compared ordinal and case-sensitive, or
        /// SetXContent throws. It is also written as Type by GetXContent.
        /// </summary>
        protected virtual string ProcessorTypeName
        {
            get
            {
                return string.Empty;
            }
        }

        protected virtual void SetControlValues(XElement val)
        {
        }

        /// <summary>
        /// Receives the element already holding Type (and Priority/Skip) and returns the element to
        /// emit; overrides append their own attributes or content.
        /// </summary>
        protected virtual XElement GetControlValues(XElement xe)
        {
            return xe;
        }

        protected virtual void SetDefaultValues()
        {
        }

        /// <summary>
        /// Called from the base constructor, so an override runs before the derived constructor
        /// body and must not depend on derived fields.
        /// </summary>
        protected virtual int GetPriority()
        {
            return -1;

        }
        #endregion

        #region - Privates properties -

        private ColorConverter _ColorConvert;
        protected ColorConverter ColorConvert
        {
            get
            {
                if (_ColorConvert == null)
                    _ColorConvert = new ColorConverter();
                return _ColorConvert;
            }
        }
        #endregion
        #region - Constructors and destructors -

        /// <summary>
        /// InitializeComponent must run first so the localized exception messages exist before any
        /// validation in SetXContent.
        /// </summary>
        public ImageFilterPartBase()
        {
            this.InitializeComponent();
            Priority = GetPriority();
        }

        #endregion

        #region - Overriden methods -
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (TortadexApplication.RuntimeMode)
            {
                SharedResources.SetDefaultStyle(this);
            }
        }
        #endregion

        #region - Public methods -

        /// <summary>
        /// Checks run in order: null element, wrong element name, missing Type, empty Type, Type
        /// not equal to ProcessorTypeName. Each failure throws before any control is changed.
        /// Setting Enabled here raises ContentChanged through OnEnabledChanged.
        /// </summary>
        public virtual void SetXContent(XElement aElement)
        {
            if (aElement == null)
                throw new ArgumentNullException("XElement val");
            if (string.CompareOrdinal(aElement.Name.LocalName, "PartProcessor") != 0)
            {
                throw new ArgumentException(string.Format((string)Lang_Exception_InvalidElement, aElement.Name.LocalName, "PartProcessor"));
            }
            if (aElement.Attribute("Type") == null)
            {
                throw new ArgumentException(string.Format((string)Lang_Exception_MissingAttribute, "Type", "PartProcessor"));
            }

            string type = aElement.GetAttribute("Type");
            if (type.Length == 0)
            {
                throw new ArgumentException(string.Format((string)Lang_Attribute_Empty, "Type", "PartProcessor"));
            }

            if (string.CompareOrdinal(type, this.ProcessorTypeName) != 0)
            {
                throw new ArgumentException(string.Format((string)Lang_Exception_InvalidAttribute, "Type",
                                                          type, "PartProcessor", this.ProcessorTypeName));
            }

            // A missing Skip attribute counts as false, so the part is enabled.
            this.Enabled = !aElement.GetAttributeBoolean("Skip", false);
            this.SetControlValues(aElement);
        }

        public XElement GetXContent()
        {
            var xElementPart = new XElement("PartProcessor");
            xElementPart.Add(new XAttribute("Type", this.ProcessorTypeName));
            // BasicProperties output carries only Type and whatever its GetControlValues adds.
            if (!(this is BasicProperties))
            {
                xElementPart.Add(new XAttribute("Priority", this.Priority));
                xElementPart.Add(new XAttribute("Skip", !this.Enabled));
            }

            return this.GetControlValues(xElementPart);
        }

        /// <summary>
        /// Maps the slider's 0–100 percent to 0–255; the cast truncates, e.g. 50 gives 127.5,
        /// stored as 127.
        /// </summary>
        protected byte GetAlpha(XtraSlider aAlphaControl)
        {
            return Math.Min((byte)(aAlphaControl.Value * 255.0 / 100), (byte)255);
        }

        protected void SetAlpha(XtraSlider aAlphaControl, byte aAlphaValue)
        {
            aAlphaControl.Value = Math.Min(255, GetPercentFromAlpha(aAlphaValue));
        }

        /// <summary>
        /// Integer arithmetic runs before the result becomes double, e.g. 128 gives 12800 / 255 =
        /// 50.
        /// </summary>
        protected double GetPercentFromAlpha(byte aAlphaValue)
        {
            return aAlphaValue * 100 / 255;
        }

        /// <summary>
        /// Produces #AARRGGBB hex. Transparent forces alpha 00 and an empty color forces FF;
        /// otherwise aAlpha is used. For example Color.Red with alpha 128 gives "#80FF0000".
        /// </summary>
        protected string GetColorString(Color aColor, byte aAlpha)
        {
            const string colorFormat = "#{0:X2}{1:X2}{2:X2}{3:X2}";
            return string.Format(colorFormat,
                    aColor == Color.Transparent ? 0 : (aColor.IsEmpty ? byte.MaxValue : aAlpha),
                    aColor.R,
                    aColor.G,
                    aColor.B);
        }

        /// <summary>
        /// Attribute name is prefix + "Color" + postfix, and a null prefix or postfix adds nothing.
        /// For example prefix "Border" writes "BorderColor".
        /// </summary>
        protected void SetColorToAttribute(XElement aXElement, Color aColor, byte aAlpha, string aAttributePrefix = null, string aAttributePostfix = null)
        {
            aXElement.SetAttributeString(aAttributePrefix + "Color" + aAttributePostfix, GetColorString(aColor, aAlpha));
        }

        /// <summary>
        /// Returns aDefaultValue when the attribute is absent or empty, or when ColorConverter
        /// cannot parse it. Any conversion exception is swallowed.
        /// </summary>
        protected Color GetColorFromAttribute(XElement aXElement, Color aDefaultValue, string aAttributePrefix = null, string aAttributePostfix = null)
        {
            Color res = aDefaultValue;
            try
            {
                if (aXElement.GetAttribute(aAttributePrefix + "Color" + aAttributePostfix, string.Empty).Length > 0)
                {
                    res = (Color)this.ColorConvert.ConvertFromString(aXElement.GetAttribute(aAttributePrefix + "Color" + aAttributePostfix));
                }
            }
            catch
            {
            }

            return res;
        }

        /// <summary>
        /// Without a ResourceManager the overload taking only the culture supplies the localized
        /// enum names.
        /// </summary>
        protected void AddEnumToComboBoxEditItems<T>(ComboBoxEdit aComboBoxEdit, ResourceManager aResourceManager = null, CultureInfo aCultureInfo = null) where T : struct
        {
            if (aResourceManager == null)
            {
                aComboBoxEdit.Properties.Items.AddRange(EnumResourceConverter.GetValues<T>(aCultureInfo));
            }
            else
            {
                aComboBoxEdit.Properties.Items.AddRange(EnumResourceConverter.GetValues<T>(aResourceManager, aCultureInfo));
            }
        }

        /// <summary>
        /// Returns null when nothing is selected (SelectedIndex is -1).
        /// </summary>
        protected EnumLocalized<T>? GetSelectedEnumValueFromComboBoxEdit<T>(ComboBoxEdit aComboBoxEdit) where T : struct
        {
            if (aComboBoxEdit.SelectedIndex > -1)
            {
                return (EnumLocalized<T>)aComboBoxEdit.SelectedItem;
            }

            return null;
        }

        /// <summary>
        /// The name match ignores case, so "red" selects the value Red. Unknown or empty names fall
        /// back to aDefaultValue, which is both selected and returned.
        /// </summary>
        protected T SetComboEnumValueFromXElementXAttribute<T>(ComboBoxEdit aComboBoxEdit, XElement aXElement,
            XName aXName, T aDefaultValue) where T : struct
        {
            string name = aXElement.GetAttribute(aXName, string.Empty);
            T con = aDefaultValue;
            if (!string.IsNullOrEmpty(name) && EnumHelper.ContainsName(typeof(T), name, StringComparison.OrdinalIgnoreCase))
            {
                con = EnumHelper.Parse<T>(name, true);
            }

            aComboBoxEdit.SelectedItem = con;
            return con;
        }

        /// <summary>
        /// Writes the enum member name, not the localized display text. When nothing is selected
        /// the name passed on is null.
        /// </summary>
        protected EnumLocalized<T>? SetXElementXAttributeEnumValueFromCombo<T>(ComboBoxEdit aComboBoxEdit, XElement aXElement, XName aXName) where T : struct
        {
            var selectedLocalizedEnum = GetSelectedEnumValueFromComboBoxEdit<T>(aComboBoxEdit);
            string selectedName = null;
            if (selectedLocalizedEnum != null)
            {
                selectedName = Enum.GetName(typeof(T), selectedLocalizedEnum.Value.Value);
            }

            aXElement.SetAttributeString(aXName, selectedName);

            return selectedLocalizedEnum;
        }

        protected void OnContentChanged()
        {
            if (this.ContentChanged != null)
                this.ContentChanged();
        }

        /// <summary>
        /// Enabling or disabling the part changes its Skip flag, so it counts as a content change.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.OnContentChanged();
        }

        #endregion

        #region - Component Designer generated code -
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageFilterPartBase));
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_Exception_MissingAttribute = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Attribute_Empty = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Exception_InvalidAttribute = new Zenrilin.Windows.Forms.LocalizableString();
            this.localizableString4 = new Zenrilin.Windows.Forms.LocalizableString();
            this.Lang_Exception_InvalidElement = new Zenrilin.Windows.Forms.LocalizableString();
            this.SuspendLayout();
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Exception_MissingAttribute);
            this.localizable.Strings.Add(this.Lang_Attribute_Empty);
            this.localizable.Strings.Add(this.Lang_Exception_InvalidAttribute);
            this.localizable.Strings.Add(this.localizableString4);
            this.localizable.Strings.Add(this.Lang_Exception_InvalidElement);
            // 
            // Lang_Exception_MissingAttribute
            // 
            resources.ApplyResources(this.Lang_Exception_MissingAttribute, "Lang_Exception_MissingAttribute");
            // 
            // Lang_Attribute_Empty
            // 
            resources.ApplyResources(this.Lang_Attribute_Empty, "Lang_Attribute_Empty");
            // 
            // Lang_Exception_InvalidAttribute
            // 
            resources.ApplyResources(this.Lang_Exception_InvalidAttribute, "Lang_Exception_InvalidAttribute");
            // 
            // localizableString4
            // 
            resources.ApplyResources(this.localizableString4, "localizableString4");
            // 
            // Lang_Exception_InvalidElement
            // 
            resources.ApplyResources(this.Lang_Exception_InvalidElement, "Lang_Exception_InvalidElement");
            // 
            // ImageFilterPartBase
            // 
            this.Name = "ImageFilterPartBase";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Enum <see cref="ImageFilter_PartsPriorities"/> defines default processor priority order. 
        /// <para>NOTE: 
        /// Since formulas are in use for compound images, "bigger numbers" means processed later
        /// as the formula is done from right to left (i.e. "last to first"). 
        /// So (following "Priority order" principle) => bigger priority number is smaller order number.</para>
        /// </summary>
        public enum ImageFilter_PartsPriorities
        {
            BaseProperties = int.MaxValue,
            ColorFilter = 3,
            Watermark = 2,
            Frame = 1,
            Script = 0
        }
    }
}
