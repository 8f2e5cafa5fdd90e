/*
 * User control that shows a read-only default text and, when one exists, a read-only custom text,
 * with a toolbar whose Edit and Set Back To Default buttons only raise events for the host to
 * handle. SetContent stores the text type and then passes both texts through ConvertTextToView,
 * which turns email XML into a readable subject and body view. The custom panel height is saved
 * and restored through the state events and is shrunk when it would not fit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


using Tortadex.Application;

using Zenrilin.Utils;
using Zenrilin.Windows.Forms;
using Zenrilin.Windows.Forms.DevExpress;
using Zenrilin.Xml;

using DevExpress.XtraEditors;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;


namespace EasyWeb.Client.Forms.EwTexts
{
    public class UcTabContent : UserControlWithState
	{
        /// <summary>
        /// Raw stored custom text; the memo shows its converted view instead.
        /// </summary>
        private string _ContentCustom;
        [Browsable(true)]
        [Category("EasyWeb")]
        [DefaultValue("")]
        public string ContentCustom
        {
            get { return _ContentCustom; }
            set
            {
                _ContentCustom = value;
                // Null means there is no override: the custom panel is hidden and resetting to
                // default is disabled.
                if (value == null)
                {
                    memoTextCustom.Text = null;
                    panelCustomText.Visible = false;
                    btnSetBackToDefault.Enabled = false;
                }
                else
                {                    
                    memoTextCustom.Text = ConvertTextToView(_TextType, _ContentCustom);
                    panelCustomText.Visible = true;
                    btnSetBackToDefault.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Height the host expects to be available; UcTabContent_OnStateRead uses it to shrink a
        /// restored panel height that would not fit.
        /// </summary>
        protected int _VisibleHeight;
        [Browsable(true)]
        [Category("EasyWeb")]
        [DefaultValue("")]
        public int VisibleHeight
        {
            get { return _VisibleHeight; }
            set { _VisibleHeight = value; }
        }

        private string _ContentDefault;
        [Browsable(true)]
        [Category("EasyWeb")]
        [DefaultValue("")]
        public string ContentDefault
        {
            get { return _ContentDefault; }
            protected set
            {
                _ContentDefault = value;
                memoTextDefault.Text = ConvertTextToView(_TextType, _ContentDefault);
            }
        }

        protected string _TextType;
        [Browsable(true)]
        [Category("EasyWeb")]
        [DefaultValue("")]
        public string TextType
        {
            get { return _TextType; }
        }

        protected string _Language;
        [Browsable(true)]
        [Category("EasyWeb")]
        [DefaultValue("")]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        [Category("EasyWeb")]
		public event EventHandler OnBtnEditClick;
		/// <summary>
		/// Raises the event with this control as sender; with no subscribers the click does
		/// nothing, as both memos are read-only.
		/// </summary>
		private void DoOnBtnEditClick()
		{
			if (OnBtnEditClick != null)
			{
				OnBtnEditClick(this, new EventArgs());
			}
		}

        [Category("EasyWeb")]
        public event EventHandler OnBtnSetBackToDefault;
        private void DoOnBtnSetBackToDefault()
        {
            if (OnBtnSetBackToDefault != null)
                OnBtnSetBackToDefault(this, new EventArgs());

        }

        /// <summary>
        /// _TextType is assigned first because both property setters below convert their text with
        /// it.
        /// </summary>
        public void SetContent(string aTextType, string aContentCustom, string aContentDefault)
        {
            _TextType = aTextType;
            ContentCustom = aContentCustom;
            ContentDefault = aContentDefault;
        }

        public UcTabContent()
		{
			InitializeComponent();            
        }

        private void btnSetBackToDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DoOnBtnSetBackToDefault();
        }

		private void btnEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			DoOnBtnEditClick();
		}

        /// <summary>
        /// The type tested is the _TextType field, not aTextType. For email, subject and body are
        /// read through GetElementValue, line breaks are normalized to CRLF, and both are trimmed
        /// and filled into the Lang_MailTextView template. Any failure, such as malformed XML, null
        /// content or a null type, returns the content unchanged.
        /// </summary>
        public   String     ConvertTextToView(String aTextType, String aContent)
        {            
            String  _Result      =   aContent;
                        
            try
            {
                if (_TextType.ToLower() == "email")
                {
                    XElement _ContentXml    =   XElement.Parse(aContent, LoadOptions.PreserveWhitespace);

                    if (_TextType.ToLower() == "email")
                    {
                        String _Subject     = _ContentXml.GetElementValue("subject",  String.Empty).NotNull().NormalizeLineBreaksToCrLf().Trim();
                        String _Body        = _ContentXml.GetElementValue("body",  String.Empty).NotNull().NormalizeLineBreaksToCrLf().Trim();

                        _Result             = String.Format((String)Lang_MailTextView, _Subject, _Body);
                    }

                }

            }
            catch
            {
                _Result = aContent;
            }

            return      _Result;

        }

		#region EasyWeb.Client.Forms.EwTexts.UcTabContent
		private void UcTabContent_OnStateRead(StateReadWriteEventArgs e)
		{
            // Fallback when nothing is stored: half the combined panel heights, so 150 and 250
            // give 200.
            int _ResultDefault  =  (panelDefaultText.Height + panelCustomText.Height) / 2;
            panelCustomText.Height =  e.StateReadWrite.ReadInt(@"WorkTabSizes", @"PanelCustomHeight", _ResultDefault);

            // If the restored height leaves no room for the toolbar dock and the default panel's
            // minimum height, the custom panel gets half the space below the toolbar. With
            // VisibleHeight 400, toolbar 30, minimum 100 and stored 320, the sum 450 exceeds 400,
            // so the height becomes (400 - 30) / 2 = 185.
            if (VisibleHeight < panelCustomText.Height + barDockControl1.Height  + panelDefaultText.MinimumSize.Height)
                panelCustomText.Height = (VisibleHeight - barDockControl1.Height)/2;
            
		}

		private void UcTabContent_OnStateWrite(StateReadWriteEventArgs e)
		{
            // Uses the same section and key that UcTabContent_OnStateRead reads, so the custom
            // panel height carries over to the next state read.
            e.StateReadWrite.Write(@"WorkTabSizes", @"PanelCustomHeight", panelCustomText.Height);

		}
		#endregion







        private IContainer components = null;

        private Zenrilin.Windows.Forms.DevExpress.BarManager barManager;
        private DevExpress.XtraBars.Bar toolBar;
        private BarDockControl barDockControl1;
        private BarDockControl barDockControl2;
        private BarDockControl barDockControl3;
        private BarDockControl barDockControl4;
        private RepositoryItemCheckedComboBoxEdit repositoryComboModules;
        private ModuleIndex moduleIndex;
        private BarButtonItem btnEdit;
        private BarButtonItem btnSetBackToDefault;
        private Splitter splitterDetailTexts;
        private MemoEdit memoTextDefault;
        private Panel panelCustomText;
        private MemoEdit memoTextCustom;
        private EditLabel labelCustomText;
        private Panel panelDefaultText;
        private EditLabel labelDefaultText;
        private LocalizableStringsControl localizable;
        /// <summary>
        /// Localized format string for the email view; ConvertTextToView supplies the subject as
        /// {0} and the body as {1}.
        /// </summary>
        private LocalizableString Lang_MailTextView;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcTabContent));
            this.moduleIndex = new ModuleIndex();
            this.barManager = new Zenrilin.Windows.Forms.DevExpress.BarManager(this.components);
            this.toolBar = new DevExpress.XtraBars.Bar();
            this.btnEdit = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetBackToDefault = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.repositoryComboModules = new DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit();
            this.splitterDetailTexts = new System.Windows.Forms.Splitter();
            this.memoTextDefault = new DevExpress.XtraEditors.MemoEdit();
            this.panelCustomText = new System.Windows.Forms.Panel();
            this.memoTextCustom = new DevExpress.XtraEditors.MemoEdit();
            this.labelCustomText = new Zenrilin.Windows.Forms.EditLabel();
            this.panelDefaultText = new System.Windows.Forms.Panel();
            this.labelDefaultText = new Zenrilin.Windows.Forms.EditLabel();
            this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
            this.Lang_MailTextView = new Zenrilin.Windows.Forms.LocalizableString();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryComboModules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoTextDefault.Properties)).BeginInit();
            this.panelCustomText.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoTextCustom.Properties)).BeginInit();
            this.panelDefaultText.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.AllowCustomization = false;
            this.barManager.AllowMoveBarOnToolbar = false;
            this.barManager.AllowQuickCustomization = false;
            this.barManager.AllowShowToolbarsPopup = false;
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.toolBar});
            this.barManager.Controller = this.moduleIndex.SharedResources.BarAndDockingControllerMain;
            this.barManager.DockControls.Add(this.barDockControl1);
            this.barManager.DockControls.Add(this.barDockControl2);
            this.barManager.DockControls.Add(this.barDockControl3);
            this.barManager.DockControls.Add(this.barDockControl4);
            this.barManager.Form = this;
            this.barManager.HideBarsWhenMerging = false;
            this.barManager.Images = this.moduleIndex.SharedResources.SharedImages;            
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnEdit,
            this.btnSetBackToDefault});
            this.barManager.MaxItemId = 23;            
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryComboModules});            
            // 
            // toolBar
            // 
            this.toolBar.BarAppearance.Normal.BackColor = ((System.Drawing.Color)(resources.GetObject("toolBar.BarAppearance.Normal.BackColor")));
            this.toolBar.BarName = "toolBar";
            this.toolBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.toolBar.DockCol = 0;
            this.toolBar.DockRow = 0;
            this.toolBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.toolBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnEdit, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),            
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSetBackToDefault, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.toolBar.OptionsBar.AllowDelete = true;
            this.toolBar.OptionsBar.AllowQuickCustomization = false;
            this.toolBar.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.toolBar, "toolBar");            
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");            
            this.btnEdit.Id = 21;
            this.btnEdit.ImageIndex = 2;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnEdit_ItemClick);            
            // 
            // btnSetBackToDefault
            // 
            resources.ApplyResources(this.btnSetBackToDefault, "btnSetBackToDefault");            
            this.btnSetBackToDefault.Id = 22;
            this.btnSetBackToDefault.ImageIndex = 4;
            this.btnSetBackToDefault.Name = "btnSetBackToDefault";            
            this.btnSetBackToDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(btnSetBackToDefault_ItemClick);            
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            resources.ApplyResources(this.barDockControl1, "barDockControl1");            
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            resources.ApplyResources(this.barDockControl2, "barDockControl2");            
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            resources.ApplyResources(this.barDockControl3, "barDockControl3");            
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            resources.ApplyResources(this.barDockControl4, "barDockControl4");            
            // 
            // repositoryComboModules            
            // 
            resources.ApplyResources(this.repositoryComboModules, "repositoryComboModules");
            this.repositoryComboModules.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryComboModules.Buttons")))) });

            this.repositoryComboModules.Name = "repositoryComboModules";

            //
            // splitterDetailTexts
            //
            resources.ApplyResources(this.splitterDetailTexts, "splitterDetailTexts");
            this.splitterDetailTexts.Name = "splitterDetailTexts";
            this.splitterDetailTexts.TabStop = false;

            // 
            // memoTextDefault
            // 
            resources.ApplyResources(this.memoTextDefault, "memoTextDefault");
            this.memoTextDefault.Name = "memoTextDefault";
            this.memoTextDefault.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("memoTextDefault.Properties.Appearance.BackColor")));
            this.memoTextDefault.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoTextDefault.Properties.Appearance.Font")));
            this.memoTextDefault.Properties.Appearance.Options.UseBackColor = true;
            this.memoTextDefault.Properties.Appearance.Options.UseFont = true;
            this.memoTextDefault.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("memoTextDefault.Properties.AppearanceReadOnly.BackColor")));
            this.memoTextDefault.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoTextDefault.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.memoTextDefault.Properties.ReadOnly = true;
            this.memoTextDefault.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;

            // 
            // panelCustomText
            // 
            this.panelCustomText.Controls.Add(this.memoTextCustom);
            this.panelCustomText.Controls.Add(this.labelCustomText);
            resources.ApplyResources(this.panelCustomText, "panelCustomText");
            this.panelCustomText.Name = "panelCustomText";
            // 
            // memoTextCustom
            // 
            resources.ApplyResources(this.memoTextCustom, "memoTextCustom");
            this.memoTextCustom.Name = "memoTextCustom";
            this.memoTextCustom.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("memoTextCustom.Properties.Appearance.Font")));
            this.memoTextCustom.Properties.Appearance.Options.UseFont = true;            
            this.memoTextCustom.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("memoTextCustom.Properties.AppearanceReadOnly.BackColor")));
            this.memoTextCustom.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.memoTextCustom.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;                        
            this.memoTextCustom.Properties.ReadOnly = true;            
            this.memoTextCustom.StyleController = this.moduleIndex.SharedResources.StyleControllerEdits;            
            //
            //labelCustomText
            //            
            this.labelCustomText.BackColor = System.Drawing.Color.Gainsboro;            
            resources.ApplyResources(this.labelCustomText, "labelCustomText");            
            this.labelCustomText.ForeColor = System.Drawing.Color.Black;
            this.labelCustomText.IsMandatory = true;
            this.labelCustomText.Name = "labelCustomText";
            
                       
            this.panelDefaultText.Controls.Add(this.memoTextDefault);
            this.panelDefaultText.Controls.Add(this.labelDefaultText);
            resources.ApplyResources(this.panelDefaultText, "panelDefaultText");
            this.panelDefaultText.Name = "panelDefaultText";
            //
            //labelDefaultText
            //            
            this.labelDefaultText.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.labelDefaultText, "labelDefaultText");            
            this.labelDefaultText.ForeColor = System.Drawing.Color.Black;
            this.labelDefaultText.IsMandatory = true;
            this.labelDefaultText.Name = "labelDefaultText";
            
            this.localizable.Strings.Add(this.Lang_MailTextView);

            resources.ApplyResources(this.Lang_MailTextView, "Lang_MailTextView");
            
            
            // 
            // UcTabContent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Silver;
            
            this.Controls.Add(this.splitterDetailTexts);                        
            this.Controls.Add(this.panelDefaultText);
            this.Controls.Add(this.panelCustomText);            
            
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.MinimumSize = new Size(0,200);
            this.Name = "UcTabContent";
            this.OnStateRead += new Tortadex.Application.OnStateReadHandler(this.UcTabContent_OnStateRead);
            this.OnStateWrite += new Tortadex.Application.OnStateWriteHandler(this.UcTabContent_OnStateWrite);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();            
            ((System.ComponentModel.ISupportInitialize)(this.repositoryComboModules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoTextDefault.Properties)).EndInit();
            this.panelCustomText.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoTextCustom.Properties)).EndInit();
            this.panelDefaultText.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
