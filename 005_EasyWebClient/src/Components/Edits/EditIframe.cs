/*
 * Edits the URL, width and height of an embedded iframe and carries them in a nested EditData that
 * can render itself as an iframe HTML tag. SetDataToEdits loads an EditData into the editors and,
 * for YouTube data, swaps in the YouTube example text and tooltips. GetEditsToData copies the
 * edited values back. Width and height are raised to the public minimums on every read and write.
 * In design mode the properties return defaults and ignore assignments.
 */
namespace EasyWeb.Client.Components.Edits
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Net;
    using System.Text;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Mask;

    using Tortadex.Application;
    using Tortadex.SharedItems;
    using Tortadex.SharedItems.Controls;
    using Tortadex.SharedItems.FieldEditors;

    using Zenrilin.Windows.Forms;

    public class EditIframe : UserControl
    {
        #region Private Consts

        /// <summary>
        /// Returned by the properties in design mode and used as the starting size of a new
        /// EditData.
        /// </summary>
        private const uint IframeWidthDefault = 480u;
        private const uint IframeHeightDefault = 270u;

        #endregion

        #region Private Fields

        private IContainer components;
        private SharedDataSelectLanguage sd_SelectLanguage;
        private LocalizableStringsControl localizable;
        private LocalizableString Lang_Example_YouTube;
        private LocalizableString Lang_Url_ToolTip_YouTube;
        private Label label1;
        private TextEdit edit_Url;
        private Label lblExample;
        private FieldEditBasicInt edit_Width;
        private FieldEditBasicInt edit_Height;
        private ToolTip toolTip;
        private LocalizableString Lang_Url_ToolTip_YouTube_Title;

        #endregion

        #region Constructor

        public EditIframe()
        {
            this.InitializeComponent();
            SharedResources.SetDefaultStyle(this);
        }

        #endregion

        #region Public Consts

        /// <summary>
        /// Floors shared by the control and EditData; a smaller size is raised, e.g. a width of 50
        /// becomes 120.
        /// </summary>
        public static readonly uint IframeWidthMin = 120u;
        public static readonly uint IframeHeightMin = 90u;

        #endregion

        #region Public Properties

        [Bindable(true), DefaultValue(""), Category("EasyWeb")]
        public string UrlValue
        {
            // In design mode the editor is not read and the URL is reported as empty.
            get =>
                TortadexApplication.DesignMode
                    ? string.Empty
                    : Convert.ToString(this.edit_Url.EditValue);

            set
            {
                if (TortadexApplication.DesignMode)
                {
                    return;
                }
                // Blank or whitespace input falls back to the YouTube embed prefix, so the field
                // starts out holding the prefix.
                this.edit_Url.Text = string.IsNullOrWhiteSpace(value) ? Utils.YouTubeEmbedLinkPrefix : value;
            }
        }

        [Bindable(true), DefaultValue(480L), Category("EasyWeb")]
        public uint IframeWidth
        {
            // Reads the editor's value as a uint, then raises it to the minimum, e.g. 100 is
            // reported as 120.
            get =>
                TortadexApplication.DesignMode
                    ? IframeWidthDefault
                    : Math.Max(Convert.ToUInt32(this.edit_Width.EditValue), IframeWidthMin);

            set
            {
                if (TortadexApplication.DesignMode)
                {
                    return;
                }
                // Clamps on write as well, so this setter never puts a size below the minimum into
                // the editor.
                this.edit_Width.EditValue = Math.Max(value, IframeWidthMin);
            }
        }

        [Bindable(true), DefaultValue(270L), Category("EasyWeb")]
        public uint IframeHeight
        {
            get =>
                TortadexApplication.DesignMode
                    ? IframeHeightDefault
                    : Math.Max(Convert.ToUInt32(this.edit_Height.EditValue), IframeHeightMin);

            set
            {
                if (TortadexApplication.DesignMode)
                {
                    return;
                }
                this.edit_Height.EditValue = Math.Max(value, IframeHeightMin);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The URL comes from editData.Url, which passes the stored text through the YouTube embed
        /// helper. The label and tooltip changes only happen when YouTube is true; non-YouTube data
        /// leaves the existing texts as they are.
        /// </summary>
        public void SetDataToEdits(EditData editData)
        {
            this.UrlValue = editData.Url;
            this.IframeWidth = editData.Width;
            this.IframeHeight = editData.Height;

            if (editData.YouTube)
            {
                this.lblExample.Text = this.Lang_Example_YouTube.Text;
                this.label1.Cursor = this.lblExample.Cursor = Cursors.Help;
                this.toolTip.ToolTipTitle = (string)this.Lang_Url_ToolTip_YouTube_Title;
                this.toolTip.SetToolTip(this.label1, (string)this.Lang_Url_ToolTip_YouTube);
                this.toolTip.SetToolTip(this.lblExample, (string)this.Lang_Url_ToolTip_YouTube);
            }
        }

        /// <summary>
        /// Writes the raw fields directly, bypassing the constructor's clamping; the properties
        /// have already applied the minimums.
        /// </summary>
        public void GetEditsToData(EditData editData)
        {
            editData._Url = this.UrlValue;
            editData._Width = this.IframeWidth;
            editData._Height = this.IframeHeight;
        }

        /// <summary>
        /// The components container owns the tooltip and the language selector created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Texts, layout, the URL mask and most tooltips are loaded from the control's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(EditIframe));
            this.localizable = new LocalizableStringsControl();
            this.Lang_Example_YouTube = new LocalizableString();
            this.Lang_Url_ToolTip_YouTube = new LocalizableString();
            this.Lang_Url_ToolTip_YouTube_Title = new LocalizableString();
            this.label1 = new Label();
            this.edit_Url = new TextEdit();
            this.lblExample = new Label();
            this.edit_Width = new FieldEditBasicInt();
            this.edit_Height = new FieldEditBasicInt();
            this.sd_SelectLanguage = new SharedDataSelectLanguage(this.components);
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.edit_Url.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // localizable
            // 
            this.localizable.Strings.Add(this.Lang_Example_YouTube);
            this.localizable.Strings.Add(this.Lang_Url_ToolTip_YouTube);
            this.localizable.Strings.Add(this.Lang_Url_ToolTip_YouTube_Title);
            // 
            // Lang_Example_YouTube
            // 
            resources.ApplyResources(this.Lang_Example_YouTube, "Lang_Example_YouTube");
            // 
            // Lang_Url_ToolTip_YouTube
            // 
            resources.ApplyResources(this.Lang_Url_ToolTip_YouTube, "Lang_Url_ToolTip_YouTube");
            // 
            // Lang_Url_ToolTip_YouTube_Title
            // 
            resources.ApplyResources(this.Lang_Url_ToolTip_YouTube_Title, "Lang_Url_ToolTip_YouTube_Title");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = Color.Gainsboro;
            this.label1.ForeColor = Color.Black;
            this.label1.Name = "label1";
            this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // edit_Url
            // 
            resources.ApplyResources(this.edit_Url, "edit_Url");
            this.edit_Url.Name = "edit_Url";
            this.edit_Url.Properties.AccessibleDescription = resources.GetString("edit_Url.Properties.AccessibleDescription");
            this.edit_Url.Properties.AccessibleName = resources.GetString("edit_Url.Properties.AccessibleName");
            this.edit_Url.Properties.AutoHeight = (bool)resources.GetObject("edit_Url.Properties.AutoHeight");
            this.edit_Url.Properties.Mask.AutoComplete = (AutoCompleteType)resources.GetObject("edit_Url.Properties.Mask.AutoComplete");
            this.edit_Url.Properties.Mask.BeepOnError = (bool)resources.GetObject("edit_Url.Properties.Mask.BeepOnError");
            this.edit_Url.Properties.Mask.EditMask = resources.GetString("edit_Url.Properties.Mask.EditMask");
            this.edit_Url.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("edit_Url.Properties.Mask.IgnoreMaskBlank");
            this.edit_Url.Properties.Mask.MaskType = (MaskType)resources.GetObject("edit_Url.Properties.Mask.MaskType");
            this.edit_Url.Properties.Mask.PlaceHolder = (char)resources.GetObject("edit_Url.Properties.Mask.PlaceHolder");
            this.edit_Url.Properties.Mask.SaveLiteral = (bool)resources.GetObject("edit_Url.Properties.Mask.SaveLiteral");
            this.edit_Url.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("edit_Url.Properties.Mask.ShowPlaceHolders");
            this.edit_Url.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("edit_Url.Properties.Mask.UseMaskAsDisplayFormat");
            this.edit_Url.Properties.NullValuePrompt = resources.GetString("edit_Url.Properties.NullValuePrompt");
            this.edit_Url.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("edit_Url.Properties.NullValuePromptShowForEmptyValue");
            this.toolTip.SetToolTip(this.edit_Url, resources.GetString("edit_Url.ToolTip"));
            // 
            // lblExample
            // 
            resources.ApplyResources(this.lblExample, "lblExample");
            this.lblExample.Name = "lblExample";
            this.toolTip.SetToolTip(this.lblExample, resources.GetString("lblExample.ToolTip"));
            // 
            // edit_Width
            // 
            resources.ApplyResources(this.edit_Width, "edit_Width");
            this.edit_Width.CaptionWidth = 92;
            this.edit_Width.MaxValue = null;
            this.edit_Width.MinValue = 0;
            this.edit_Width.Name = "edit_Width";
            this.edit_Width.Nullable = false;
            this.edit_Width.TextAlign = HorzAlignment.Default;
            this.toolTip.SetToolTip(this.edit_Width, resources.GetString("edit_Width.ToolTip"));
            this.edit_Width.ToolTipText = null;
            this.edit_Width.Value = 0;
            // 
            // edit_Height
            // 
            resources.ApplyResources(this.edit_Height, "edit_Height");
            this.edit_Height.CaptionWidth = 92;
            this.edit_Height.MaxValue = null;
            this.edit_Height.MinValue = 0;
            this.edit_Height.Name = "edit_Height";
            this.edit_Height.Nullable = false;
            this.edit_Height.TextAlign = HorzAlignment.Default;
            this.toolTip.SetToolTip(this.edit_Height, resources.GetString("edit_Height.ToolTip"));
            this.edit_Height.ToolTipText = null;
            this.edit_Height.Value = 0;
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 300;
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 300;
            this.toolTip.ReshowDelay = 60;
            // 
            // EditIframe
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.edit_Height);
            this.Controls.Add(this.edit_Width);
            this.Controls.Add(this.lblExample);
            this.Controls.Add(this.edit_Url);
            this.Controls.Add(this.label1);
            this.Name = "EditIframe";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((ISupportInitialize)(this.edit_Url.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Public Class(es)

        public class EditData
        {
            #region Constructor

            /// <summary>
            /// A null YouTube flag counts as false; the other fields keep their initializers, an
            /// empty URL and 480 by 270.
            /// </summary>
            public EditData(bool? youTube = null)
            {
                this.YouTube = youTube ?? false;
            }

            /// <summary>
            /// The size is clamped here, e.g. (url, 50, 50) stores 120 by 90.
            /// </summary>
            public EditData(string url, uint width, uint height, bool? youTube = null)
                : this(youTube)
            {
                this._Url = url;
                this._Width = Math.Max(width, IframeWidthMin);
                this._Height = Math.Max(height, IframeHeightMin);
            }

            #endregion

            #region Public Properties & Fields

            /// <summary>
            /// Fixed at construction; it selects the YouTube texts in SetDataToEdits.
            /// </summary>
            public readonly bool YouTube;
            public string _Url = string.Empty;
            public uint _Width = IframeWidthDefault;
            public uint _Height = IframeHeightDefault;

            /// <summary>
            /// Returns the helper's result for _Url, not the stored text itself.
            /// </summary>
            public string Url =>
                Utils.GetEmbedYouTubeTargetUrl(this._Url);

            public uint Width =>
                this._Width;

            public uint Height =>
                this._Height;

            #endregion

            #region Public Methods

            /// <summary>
            /// Only src is HTML-encoded because width and height are plain numbers. For example,
            /// with 480 by 270 the output starts with &lt;iframe width="480" height="270" src="…
            /// </summary>
            public string GetHtmlString()
            {
                var sb = new StringBuilder();
                sb.Append("<iframe width=\"" + this._Width.ToString() +
                                        "\" height=\"" + this._Height.ToString() +
                                           "\" src=\"" + WebUtility.HtmlEncode(this.Url) +
                                           "\"  frameborder=\"0\" allowfullscreen></iframe>");
                return sb.ToString();
            }

            #endregion
        }

        #endregion
    }
}
