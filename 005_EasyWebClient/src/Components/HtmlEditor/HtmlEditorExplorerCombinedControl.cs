/*
 * Hosts one of two editors in a single panel, a WYSIWYG HTML editor and an HTML source text
 * editor, and swaps them whenever the shown one raises ModeSwitch. Both editors are created
 * lazily. Settings are kept in fields and pushed to an editor that already exists, or copied into
 * one when it is created. On each switch the new editor receives the current Content of the
 * still-active editor before it takes the panel. EndInit picks the first editor, so properties
 * such as ShowHtmlAtStartup must be set before it runs. GetContentForSave routes source text
 * through the HTML editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zenrilin.Windows.Forms.Html.HtmlEditor;
using EasyWeb.Client;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.TextEditor;
using EasyWeb.Client.EwComponents;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Components.HtmlEditor
{

	/// <summary>
	/// Viz dokumentace k tridam TextEditorControl a HtmlEditorExplorerControl
	/// </summary>
	public class HtmlEditorExplorerCombinedControl: System.Windows.Forms.UserControl, IHtmlContentEditor, ITextContentEditor, IItemComplexDataMember, System.ComponentModel.ISupportInitialize
	{

		#region Properties

		/// <summary>
		/// Created by InitHtmlEditor and kept after switching away, so later switches and saves
		/// reuse the same instance.
		/// </summary>
		private HtmlEditorExplorerControl _HtmlEditor;
		private EasyWeb.Client.Components.TextEditor.TextEditorControl _TextEditor;
		/// <summary>
		/// Whichever editor is currently in panelContainer, or null until EndInit has chosen one;
		/// Content reads and writes go through it.
		/// </summary>
		private ITextContentEditor _ActiveEditor;
		private string _LangContext;

		/// <summary>
		/// Applied to the HTML editor when InitHtmlEditor creates it; once that editor exists, the
		/// EditorKind getter reads the editor instead.
		/// </summary>
		private HtmlEditorKind _EditorKind;
		private bool _ReadOnly;
		private bool _ScriptErrorsSuppressed;

		private EwComponentsManager _EwComponentsManager;

		private bool _InlineStylesOnly = false;

		private EditHtmlStyles _HtmlStyles;

		#endregion

		/// <summary>
		/// required designer variable
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panelContainer;

		/// <summary>
		/// Cleared while editors are switched or loaded for saving, so copying content between them
		/// does not raise ContentChanged; always restored in a finally block.
		/// </summary>
		private bool _ContentChangedTriggerEnabled = true;

		public HtmlEditorExplorerCombinedControl()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();

			// Matches the DefaultValue(true) declared on ScriptErrorsSuppressed.
			_ScriptErrorsSuppressed = true;

			GotFocus += OnGotFocus;
		}

		[System.ComponentModel.Category("EasyWeb")]
		public event TextContentEditorNotifyHandler ContentLoaded;
		/// <summary>
		/// Relayed from the HTML editor's ContentLoaded, which is subscribed only outside design
		/// mode.
		/// </summary>
		private void DoContentLoaded()
		{
			if (ContentLoaded != null)
			{
				ContentLoaded(this);
			}
		}

		[System.ComponentModel.Category("EasyWeb")]
		public event EventHandler StateInteractive;
		private void OnStateInteractive()
		{
			if (StateInteractive != null)
			{
				StateInteractive(this, new EventArgs());
			}
		}


		/// <summary>
		/// Forwards focus from the container to the inner editor: the HTML editor gets FocusEditor,
		/// and any other case goes to the text editor.
		/// </summary>
		private void OnGotFocus(object sender, EventArgs eventArgs)
		{
			if (_ActiveEditor == _HtmlEditor)
			{
				_HtmlEditor.FocusEditor();
				return;
			}

			_TextEditor.Focus();
		}

		private bool _ShowHtmlAtStartup = true;
		[System.ComponentModel.Category("EasyWeb")]
		[System.ComponentModel.DefaultValue(true)]
		public bool ShowHtmlAtStartup
		{
			get
			{
				return _ShowHtmlAtStartup;
			}
			set
			{
				_ShowHtmlAtStartup = value;
			}
		}

		[System.ComponentModel.Category("EasyWeb")]
		[System.ComponentModel.DefaultValue(HtmlEditorKind.Complex)]
		public HtmlEditorKind EditorKind
		{
			get
			{
				// Once the HTML editor exists its own value wins, so the getter reflects the
				// editor rather than the stored field.
				if (_HtmlEditor != null)
				{
					return _HtmlEditor.EditorKind;
				}

				return _EditorKind;
			}
			set
			{
				_EditorKind = value;
				if (_HtmlEditor != null)
				{
					_HtmlEditor.EditorKind = value;
				}
			}
		}

		[System.ComponentModel.Category("EasyWeb")]
		[System.ComponentModel.DefaultValue(false)]
		public bool ReadOnly
		{
			get
			{
				return _ReadOnly;
			}
			set
			{
				// Stored first so an editor created later picks it up; existing editors are
				// updated at once.
				_ReadOnly = value;
				if (_HtmlEditor != null)
				{
					_HtmlEditor.ReadOnly = _ReadOnly;
				}
				if (_TextEditor != null)
				{
					_TextEditor.ReadOnly = _ReadOnly;
				}
			}
		}

		public enum EditorType
		{
			Wysiwyg, 
			Html
		}

		[System.ComponentModel.Category("EasyWeb")]
		public EditorType ActiveEditorType
		{
			get
			{
				// Any non-HTML state reports Html, including before EndInit when no editor is
				// active.
				if (_ActiveEditor is HtmlEditorExplorerControl)
				{
					return EditorType.Wysiwyg;
				}
				else
				{
					return EditorType.Html;
				}
			}
		}


		private bool _DisableLoadDefaultHtmlStyles;

		/// <summary>
		/// Not used for site editors - can be used in project with more HtmlCombinedControl instances on single form.
		/// </summary>
		[System.ComponentModel.Category("EasyWeb")]
		[System.ComponentModel.DefaultValue(false)]
		public bool DisableLoadDefaultHtmlStyles
		{
			get
			{
				return _DisableLoadDefaultHtmlStyles;
			}
			set
			{
				_DisableLoadDefaultHtmlStyles = value;
			}
		}

		#region IHtmlContentEditor Members

		public void FocusEditor()
		{
			// Does nothing while the text editor is shown.
			if (_HtmlEditor != null && _HtmlEditor == _ActiveEditor)
			{
				_HtmlEditor.FocusEditor();
			}
		}

		[System.ComponentModel.Category("Behavior")]
		[System.ComponentModel.Description("Suppresses displaying script error message box of inner html editor.")]
		[System.ComponentModel.DefaultValue(true)]
		public bool ScriptErrorsSuppressed
		{
			get
			{
				return _ScriptErrorsSuppressed;
			}
			set
			{
				_ScriptErrorsSuppressed = value;
				// Pushed only while the HTML editor is the active one; InitHtmlEditor copies the
				// field when the editor is created.
				if (_HtmlEditor != null && _HtmlEditor == _ActiveEditor)
				{
					_HtmlEditor.ScriptErrorsSuppressed = ScriptErrorsSuppressed;
				}
			}
		}

		#endregion

		#region ITextEditor Members

		[System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string Content
		{
			get
			{
				// Before an editor is active this yields String.Empty. SetTextEditor and
				// SetHtmlEditor rely on that value when nothing has been shown yet.
				if (_ActiveEditor != null)
				{
					if (_ActiveEditor == _TextEditor)
					{
						return _ActiveEditor.Content;
					}
					else if (_ActiveEditor == _HtmlEditor)
					{
						return _ActiveEditor.Content;
					}
				}
				return String.Empty;
			}
			set
			{
				// Values set before EndInit activates an editor are dropped.
				if (_ActiveEditor != null)
				{
					_ActiveEditor.Content = value;
				}
			}
		}

		/// <summary>
		/// Gets string for saving. Must report all required changes and must not cleanup content.
		/// Be cautious to avoid recursion!
		/// </summary>
		public string GetContentForSave()
		{
			if (_ActiveEditor != null)
			{
				// Source text is loaded into the HTML editor and read back, so the saved string is
				// whatever the HTML editor produces from it, even though that editor is not shown.
				if (_ActiveEditor == _TextEditor)
				{
					// Loading into the hidden HTML editor would otherwise fire ContentChanged to
					// listeners.
					_ContentChangedTriggerEnabled = false;

					string result;

					try
					{
						// Ensures the HTML editor exists, since a control started in text mode may
						// never have created it.
						InitHtmlEditor();

						_HtmlEditor.Content = Content;
						_HtmlEditor.WaitForLoad(5);
						result = _HtmlEditor.Content;
					}
					finally
					{
						_ContentChangedTriggerEnabled = true;
					}

					// Focus is returned to the visible text editor after working with the hidden
					// HTML editor.
					_TextEditor.Focus();
					return result;
				}
				else
				{
					return Content;
				}
			}
			return Content;
		}

		[System.ComponentModel.Category("EasyWeb")]
		public event TextContentEditorNotifyHandler ContentChanged;
		private void DoContentChanged()
		{
			// Suppressed while an editor switch or a save conversion is in progress.
			if (_ContentChangedTriggerEnabled)
			{
				if (ContentChanged != null)
				{
					ContentChanged(this);
				}
			}
		}

		#endregion

		#region TextEditor/HtmlEditor switching

		private void InitFirstEditor()
		{
			// Chooses the first editor from ShowHtmlAtStartup; EndInit calls this outside design
			// mode.
			if (_ShowHtmlAtStartup)
			{
				SetHtmlEditor();
			}
			else
			{
				SetTextEditor();
			}
		}

		private void InitTextEditor()
		{
			// Creates the text editor only once; later calls reuse it with its subscriptions
			// intact.
			if (_TextEditor == null)
			{
				// Layout is suspended while the new child is configured, and resumed in finally
				// even if setup throws.
				this.SuspendLayout();

				try
				{
					_TextEditor = new EasyWeb.Client.Components.TextEditor.TextEditorControl();

					_TextEditor.BeginInit();
					_TextEditor.Dock = System.Windows.Forms.DockStyle.Fill;
					_TextEditor.Location = new System.Drawing.Point(0, 0);
					_TextEditor.Name = "textEditor";
					_TextEditor.Size = new System.Drawing.Size(408, 388);
					_TextEditor.TabIndex = 0;
					_TextEditor.ReadOnly = _ReadOnly;
					if (!Tortadex.Application.TortadexApplication.DesignMode) // Without this in designer "div" in valigned "center"
					{
						// Content here is still read from the previously active editor, since
						// SetActiveEditor runs later.
						_TextEditor.Content = Content;
						_TextEditor.ModeSwitch += EditorModeSwitch;
						_TextEditor.ContentChanged += EditorContentChanged;
					}

					_TextEditor.HtmlCleanFunctionsEnabled = true;
					_TextEditor.ShowModeSwitchIcon = true;
					_TextEditor.HighlightParser = "HTML";
					_TextEditor.EndInit();
				}
				finally
				{
					this.ResumeLayout();
				}
			}
		}

		/// <summary>
		/// The source is copied before SetActiveEditor changes _ActiveEditor. Swapping those steps
		/// would make the editor read its own content.
		/// </summary>
		private void SetTextEditor()
		{
			_ContentChangedTriggerEnabled = false;

			try
			{
				InitTextEditor();

				if (!Tortadex.Application.TortadexApplication.DesignMode) // Without this in designer "div" in valigned "center"
				{
					// Needed when the text editor already existed, because InitTextEditor copies
					// content only when it first creates the editor.
					_TextEditor.Content = Content;
				}

				SetActiveEditor(_TextEditor);
			}
			finally
			{
				_ContentChangedTriggerEnabled = true;
			}
		}

		private void InitHtmlEditor()
		{
			if (_HtmlEditor == null)
			{
				// Default styles are loaded before the editor is built, so _HtmlStyles is set when
				// it is copied in further down. Skipped if styles were already assigned or
				// defaults are disabled.
				if (!_DisableLoadDefaultHtmlStyles && EditHtmlStyles == null)
				{
					LoadHtmlStylesDefault();
				}

				_HtmlEditor = new HtmlEditorExplorerControl();
				_HtmlEditor.EwComponentsManager = EwComponentsManager;
				_HtmlEditor.Dock = DockStyle.Fill;


				_HtmlEditor.EditorKind = _EditorKind;
				_HtmlEditor.ReadOnly = _ReadOnly;
				_HtmlEditor.ScriptErrorsSuppressed = ScriptErrorsSuppressed;
				if (!Tortadex.Application.TortadexApplication.DesignMode) // Without this in designer "div" in valigned "center"
				{
					_HtmlEditor.Content = Content;
					_HtmlEditor.ModeSwitch += EditorModeSwitch;
					_HtmlEditor.ContentChanged += EditorContentChanged;
					_HtmlEditor.ContentLoaded += HtmlEditorOnContentLoaded;
					_HtmlEditor.StateInteractive += HtmlEditorOnStateInteractive;
				}
				_HtmlEditor.ShowModeSwitchIcon = true;


				// The language context may have been set before the editor existed; it is replayed
				// here.
				if (_LangContext != null)
				{
					_HtmlEditor.SetLangContext(_LangContext);
				}

				if (_HtmlStyles != null)
				{
					_HtmlEditor.EditHtmlStyles = _HtmlStyles;
				}

				_HtmlEditor.InlineStylesOnly = InlineStylesOnly;
			}




		}

		private void HtmlEditorOnStateInteractive(object sender, EventArgs eventArgs)
		{
			OnStateInteractive();
		}

		private void HtmlEditorOnContentLoaded(ITextContentEditor sender)
		{
			DoContentLoaded();
		}

		/// <summary>
		/// Mirrors SetTextEditor. The HTML editor gets the text editor's current content before
		/// becoming active.
		/// </summary>
		private void SetHtmlEditor()
		{
			_ContentChangedTriggerEnabled = false;

			try
			{
				InitHtmlEditor();

				if (!Tortadex.Application.TortadexApplication.DesignMode) // Without this in designer "div" in valigned "center"
				{
					_HtmlEditor.Content = Content;
				}

				SetActiveEditor(_HtmlEditor);
			}
			finally
			{
				_ContentChangedTriggerEnabled = true;
			}
		}

		/// <summary>
		/// Only one editor is ever a child of the panel; the other stays alive in its field, off
		/// screen.
		/// </summary>
		private void SetActiveEditor(ITextContentEditor aEditor)
		{
			panelContainer.Controls.Clear();
			_ActiveEditor = aEditor;
			panelContainer.Controls.Add((Control) _ActiveEditor);
		}

		/// <summary>
		/// Handles ModeSwitch event from TextEditor/HtmlEditor
		/// </summary>
		private void EditorModeSwitch(ITextContentEditor aSender)
		{
			// Both checks run in sequence. After switching to text, the sender no longer equals
			// _TextEditor, so the second branch does not fire as well.
			if (aSender == null)
			{
				return;
			}
			if (aSender == _HtmlEditor)
			{
				SetTextEditor();
			}
			if (aSender == _TextEditor)
			{
				SetHtmlEditor();
			}
		}

		/// <summary>
		/// Handles ContentChanged event from TextEditor/HtmlEditor
		/// </summary>
		private void EditorContentChanged(ITextContentEditor aSender)
		{
			DoContentChanged();
		}
	
		#endregion

		#region ISupportInitialize

		public void BeginInit()
		{
		}

		/// <summary>
		/// The first editor is built here, not in the constructor, so designer-set properties such
		/// as ShowHtmlAtStartup, ReadOnly and EditorKind are already applied.
		/// </summary>
		public void EndInit()
		{
			if (!Tortadex.Application.TortadexApplication.DesignMode)
			{
				// Without this in designer "div" in valigned "center"
				InitFirstEditor();
			}
		}

		#endregion

		#region EditLinksTranslator

		[System.ComponentModel.Browsable(false)]
		public EditLinksTranslator EditLinksTranslator
		{
			get
			{
				// Creates the HTML editor on demand, even while the text editor is shown.
				InitHtmlEditor();
				return _HtmlEditor.EditLinksTranslator;
			}
		}

		#endregion

		#region Fix empty table content when html edit unavailable
		public void NotifyContentChanged()
		{
			// Has no effect until the HTML editor has been created.
			if (_HtmlEditor != null)
			{
				_HtmlEditor.NotifyContentChanged();
			}
		}
		#endregion

		#region HtmlEditor table borders

		public void ClearDesignBorders(Zenrilin.Windows.Forms.Html.HtmlEditor.IHTMLElement2 aElement)
		{
			if (_HtmlEditor != null)
			{
				_HtmlEditor.ClearDesignBorders(aElement);
			}
		}

		public void SetDesignBorders(Zenrilin.Windows.Forms.Html.HtmlEditor.IHTMLElement2 aElement, string aBorderStyleValue)
		{
			if (_HtmlEditor != null)
			{
				_HtmlEditor.SetDesignBorders(aElement, aBorderStyleValue);
			}
		}
		#endregion

		#region IItemComplexDataMember

		string _DataName = string.Empty;
		[System.ComponentModel.Category("EasyWeb"), System.ComponentModel.DefaultValue("")]
		public string DataName
		{
			get
			{
				return _DataName;
			}
			set
			{
				_DataName = value;
			}
		}

		public void SaveToComplexData(ItemComplexData complexData)
		{
			// Stores the save form of the content as a text/html file named by DataName. In text
			// mode this includes the HTML editor round trip.
			complexData.Files.SetFile(new NamedDataFile(DataName, GetContentForSave(), "text/html"));
		}

		public void LoadFromComplexData(ItemComplexData complexData)
		{
			NamedDataFile namedFile = complexData.Files[DataName];
			// A missing file leaves the current content untouched.
			if (namedFile != null)
			{
				Content = namedFile.DataAsString;
			}
		}

		[System.ComponentModel.Category("EasyWeb")]
		public event MemberDataChangedHandler MemberDataChanged;
		protected void DoMemberDataChanged()
		{
			if (MemberDataChanged != null)
			{
				MemberDataChanged(this);
			}
		}

		public bool ComplexDataRecurseControls
		{
			get
			{
				return false;
			}
		}
		#endregion

		#region EwComponentsManager

		public void SetLangContext(string aLangContext)
		{
			// Kept so that an HTML editor created later receives it too.
			_LangContext = aLangContext;

			if (_HtmlEditor != null)
			{
				_HtmlEditor.SetLangContext(_LangContext);
			}
		}

		[System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EwComponentsManager EwComponentsManager
		{
			get
			{
				return _EwComponentsManager;
			}
			set
			{
				// Kept in the field for the InitHtmlEditor copy; also pushed to an existing HTML
				// editor.
				_EwComponentsManager = value;
				if (_HtmlEditor != null)
				{
					_HtmlEditor.EwComponentsManager = _EwComponentsManager;
				}
			}
		}
		#endregion

		#region InlineStylesOnly
		[System.ComponentModel.DefaultValue(false)]
		public bool InlineStylesOnly
		{
			get
			{
				return _InlineStylesOnly;
			}
			set
			{
				_InlineStylesOnly = value;
				if (_HtmlEditor != null)
				{
					_HtmlEditor.InlineStylesOnly = _InlineStylesOnly;
				}
			}
		}

		/// <summary>
		/// Set if html editor should be limited in style to array of styles from official web editor html - template.
		/// </summary>
		[System.ComponentModel.Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EditHtmlStyles EditHtmlStyles
		{
			get
			{
				return _HtmlStyles;
			}
			set
			{
				// When called from InitHtmlEditor through LoadHtmlStylesDefault, the editor is
				// still null, so only the field is set.
				_HtmlStyles = value;
				if (_HtmlEditor != null)
				{
					_HtmlEditor.EditHtmlStyles = _HtmlStyles;
				}
			}
		}

		/// <summary>
		/// Set if html editor should be limited in style to array of styles from official web editor html - template.
		/// </summary>
		public void LoadHtmlStyles(Guid? htmlStyleItem, Guid? htmlStyleItemVersion = null)
		{
			var editHtmlStyles = new EditHtmlStyles();
			// A null argument becomes Guid.Empty. For example, LoadHtmlStyles(g) yields GuidItem g
			// and GuidVersion Guid.Empty.
			editHtmlStyles.GuidVersion = htmlStyleItemVersion != null ? htmlStyleItemVersion.GetValueOrDefault() : Guid.Empty;
			editHtmlStyles.GuidItem = htmlStyleItem != null ? htmlStyleItem.GetValueOrDefault() : Guid.Empty;
			editHtmlStyles.LoadStyles();

			// Assigned through the property so an existing HTML editor is updated as well.
			EditHtmlStyles = editHtmlStyles;
		}

		public void LoadHtmlStylesDefault()
		{
			Guid? htmlStyleGuid = null;
			try
			{
				// Any failure, such as a missing or malformed value, is swallowed and leaves the
				// Guid null, so no styles are loaded.
				htmlStyleGuid = new Guid(Project.Instance.XmlProperties["html_defaults/style/@guid"]);
			}
			catch { }

			if (htmlStyleGuid != null)
			{
				LoadHtmlStyles(htmlStyleGuid);
			}
		}
		#endregion

		private void OnDispose(bool disposing)
		{
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only designer components are disposed here. The editors are disposed only through
			// the normal control tree when they are children.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			OnDispose(disposing);

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelContainer = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// panelContainer
			// 
			this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContainer.Location = new System.Drawing.Point(0, 0);
			this.panelContainer.Name = "panelContainer";
			this.panelContainer.Size = new System.Drawing.Size(672, 312);
			this.panelContainer.TabIndex = 1;
			// 
			// HtmlEditorExplorerCombinedControl
			// 
			this.Controls.Add(this.panelContainer);
			this.Name = "HtmlEditorExplorerCombinedControl";
			this.Size = new System.Drawing.Size(672, 312);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
