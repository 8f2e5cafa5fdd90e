/*
 * Shows a modal prompt with rows of buttons, one button per DialogAction, and hands back the
 * TResult of the button that was clicked. The public constructor stores the action groups, sets
 * the prompt label and builds the layout through InitButtons. Each button carries its action's
 * result in Tag, and but_Click copies that into Result and closes the form. Closing with the
 * window's X leaves Result at the value chosen in the constructor: the result of the single action
 * marked DefaultOnCloseByX, or default(TResult).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EasyWeb.Client.Properties;
using EasyWeb.Interfaces;
using Tortadex.Application;
using Zenrilin;
using Zenrilin.Windows.Forms;
using Zenrilin.Utils;
using Convert = System.Convert;
using DevExpress.XtraEditors;
using Encoding = System.Text.Encoding;

namespace EasyWeb.Client.Dialogs
{
	using Resources = EasyWeb.Client.Properties.Resources;

	public class DialogWhatToDo<TResult> : PluginForm
	{
        private string _StateReadWritePrefix;

        /// <summary>
        /// Built once on first read from the namespace, ".DialogWhatToDo" and the Base64 of the
        /// UTF-8 bytes of TResult's full name, so each TResult instantiation gets its own key.
        /// </summary>
        public override string StateReadWritePrefix
        {
            get
            {
                if (_StateReadWritePrefix == null)
                {
                    _StateReadWritePrefix = GetType().Namespace + ".DialogWhatToDo" +
                              Convert.ToBase64String(Encoding.UTF8.GetBytes(typeof(TResult).FullName));
                }
                return _StateReadWritePrefix;
            }
        }

		/// <summary>
		/// Each group holds one row of buttons, in order, and a null element in a group is laid out
		/// as an empty cell.
		/// </summary>
		protected IEnumerable<IGrouping<int, DialogAction<TResult>>> ActionGroups;
		private	System.ComponentModel.IContainer components;
		private ModuleIndex moduleIndex;
		public  TResult Result {get; protected set;}
		public	bool			UniformButtonSize {get; protected set;}
		private Label					lblPrompt;
		private TableLayoutPanel		tableLayoutPanel1;
        private ToolTip toolTip;

		/// <summary>
		/// Parameterless path used by derived forms and chained by the public constructor, so the
		/// designer controls exist before any of them are touched.
		/// </summary>
		protected DialogWhatToDo()
		{
			InitializeComponent();
            RemeberPosition = true;
            Resize += OnResize;
		}

	    private void OnResize(object sender, EventArgs eventArgs)
	    {
	    }

	    protected HorizontalAlignment ButtonsHorizontalAlign { get; set; }

        public DialogWhatToDo(
			string																			aTitle,
			string																			aPrompt,
			IEnumerable<IGrouping<int, DialogAction<TResult>>>	aActionGroups,
			bool																			aUniformButtonSize					=	true,
			HorizontalAlignment buttonsHorizontalAlign				=	HorizontalAlignment.Right,
			HorizontalAlignment promptHorizontalAlign				=	HorizontalAlignment.Left
	  ) : this()
		{
			lblPrompt.TextAlign=GetHorizontalAlign(promptHorizontalAlign);
			if (aTitle!=null)
			{
				Text=aTitle;
			}
            ButtonsHorizontalAlign = buttonsHorizontalAlign;
			// If enumerating the groups throws, ActionGroups stays null and the dialog is built
			// with no buttons.
			try
			{
				if (aActionGroups!=null
					&& aActionGroups.Any())
				{
					// The groups are materialised here so that the later passes in InitButtons and
					// in the default lookup below enumerate the same data.
					ActionGroups=aActionGroups.ToList();
				}
			}
			catch
			{
			}
			UniformButtonSize=aUniformButtonSize;
			InitVariableItems(aPrompt);
			// SingleOrDefault throws if more than one action has DefaultOnCloseByX set, so at most
			// one action may carry that flag.
			var defaultCloseedByXAction	=	ActionGroups!=null 
				? ActionGroups.SelectMany(it=>it).SingleOrDefault(it=>it!=null && it.DefaultOnCloseByX)
				: null;
			Result	=	defaultCloseedByXAction!=null
				? defaultCloseedByXAction.Result
				: Result;
		}

		private ContentAlignment GetHorizontalAlign(HorizontalAlignment promptHorizontalAlign)
		{
			switch (promptHorizontalAlign)
			{
				case HorizontalAlignment.Right:
					return ContentAlignment.MiddleRight;
				case HorizontalAlignment.Center:
					return	ContentAlignment.MiddleCenter;
				default:
					return	ContentAlignment.MiddleLeft;
			}
		}


		private DockStyle GetDockByHorizontalAlign(HorizontalAlignment promptHorizontalAlign)
		{
			switch (promptHorizontalAlign)
			{
				case HorizontalAlignment.Right:
					return DockStyle.Right;
				case HorizontalAlignment.Center:
					return	DockStyle.Fill;
				default:
					return	DockStyle.Left;
			}
		}

		private void InitVariableItems(string aPrompt)
		{
			InitPrompt(aPrompt);
			// Clearing first lets InitButtons rebuild the table from scratch, with the prompt in
			// cell (0,0) and the button panel beside it.
			tableLayoutPanel1.Controls.Clear();
			InitButtons();
		}

		public void InitPrompt(string aPrompt)
		{
			// Each Regex removes at most one whitespace character, one at the start and one at the
			// end, so " Save? " becomes "Save?".
			var prompt=aPrompt==null
				? ""
				: Regex.Replace(Regex.Replace(aPrompt, @"^\s", ""), @"\s$", "");
			// True when the trimmed prompt has text, so the label is shown only when there is
			// something to display.
			var isEmptyPrompt= !prompt.IsNullOrEmpty();
			lblPrompt.Visible=isEmptyPrompt;
			if (isEmptyPrompt)
			{
				lblPrompt.Text=prompt;
			}
		}
	
		/// <summary>
		/// Lists every control on the form, including nested ones, with each parent placed before
		/// its children.
		/// </summary>
		public IEnumerable<Control> AllControls
		{
			get
			{
				var res=Enumerable.Empty<Control>();
				foreach (Control c in Controls)
				{
					res=res.Concat(GetControls(c));
				}
				return res;
			}
		}

		private IEnumerable<Control> GetControls(Control aControl)
		{
			var res=Enumerable.Empty<Control>();
			res=res.Concat(new List<Control>{aControl});
			foreach (Control c in GetControlsEnumerable(aControl))
			{
				res=res.Concat(GetControls(c));
			}
			return res;
		}

		private IEnumerable<Control> GetControlsEnumerable(Control aParent)
		{
			foreach (Control c in aParent.Controls)
			{
				yield	return	c;
			}
		}

		private void InitButtons()
		{
			// With no groups, an empty grouping of ActionListItem is used instead, so Any() is
			// false and only the prompt is laid out.
			var actionGroups=(ActionGroups!=null ? ActionGroups : new List<ActionListItem<TResult>>().GroupBy(it => it.Row, it=>it.Action)).ToList();
			SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel1.Dock=DockStyle.Fill;
			tableLayoutPanel1.ColumnStyles.Clear();
			tableLayoutPanel1.RowStyles.Clear();
			// The prompt label moves out of the form's own controls and into the outer table, so
			// it is arranged together with the buttons.
			Controls.Remove(lblPrompt);
			lblPrompt.Dock=DockStyle.Fill;
			tableLayoutPanel1.Controls.Add(lblPrompt,0,0);
			tableLayoutPanel1.SetColumnSpan(lblPrompt,tableLayoutPanel1.ColumnCount);
            var buttType = 0;
            if (actionGroups.Any())
			{
				var	tableLayoutPanelButtons	=	new TableLayoutPanel()
				{
					AutoSize					=	true,
					Dock						=	GetDockByHorizontalAlign(ButtonsHorizontalAlign),
				};
				tableLayoutPanelButtons.Anchor	=	ButtonsHorizontalAlign == HorizontalAlignment.Center ? AnchorStyles.None : tableLayoutPanelButtons.Anchor;
				tableLayoutPanelButtons.AutoSizeMode	=	AutoSizeMode.GrowAndShrink;
				tableLayoutPanelButtons.ColumnCount	=	1;
				tableLayoutPanelButtons.Location	=	new Point(0, 0);
				tableLayoutPanelButtons.Margin	=	new Padding(0);
				tableLayoutPanelButtons.Name	=	"tableLayoutPanelButtons";
				tableLayoutPanelButtons.RowCount	=	2;
				tableLayoutPanelButtons.TabIndex	=	2;
				tableLayoutPanelButtons.RowStyles.Clear();
				// The panel gets one row per group and as many columns as the largest group;
				// groups of 2 and 3 actions give 2 rows and 3 columns.
				tableLayoutPanelButtons.RowCount	=	actionGroups.Count();
				tableLayoutPanelButtons.ColumnCount	=	actionGroups.Select(it=>it.Count()).Max();
				tableLayoutPanelButtons.ColumnStyles.Clear();
				tableLayoutPanelButtons.RowStyles.Clear();
				tableLayoutPanel1.Controls.Add(tableLayoutPanelButtons,1,0);
				// Rows of buttons are numbered from 1 when they are placed in the panel.
				var row=1;
				var tttip = toolTip;
				foreach (var actionGroup in actionGroups)
				{
					var col=0;
				    const string buttonPrefix = "but";
				    foreach (var action in actionGroup)
					{
						if (action != null)
						{
						    Image imgbuts = null;
						    Control but;
                            if (buttType == 0)
                            {
                                var butt = new Button()
                                {
                                    AutoSizeMode = AutoSizeMode.GrowAndShrink,
                                };
                                if (!action.ToolTip.IsNullOrWhiteSpace())
                                {
                                    tttip.SetToolTip(butt, action.ToolTip);
                                    var img = butt.Image = Resources.info16;
                                    imgbuts = img;
                                    butt.ImageAlign = ContentAlignment.MiddleRight;
                                }
                                but = butt;
                            } else
                            {
                                var buttonEd = new SimpleButton
                                {
                                    StyleController = moduleIndex.SharedResources.StyleControllerButtons,
                                    AutoSizeInLayoutControl = false, AutoWidthInLayoutControl = false
                                };
                                if (!action.ToolTip.IsNullOrWhiteSpace())
                                {
                                    buttonEd.ToolTip = action.ToolTip;
                                    var img = buttonEd.Image = Resources.info16;
                                    imgbuts = img;
                                    buttonEd.ImageLocation = ImageLocation.MiddleRight;
                                }
                                but = buttonEd;
                            }
                            // The name joins the prefix, the row and the column, so row 1, column
                            // 2 gives "but12".
                            but.Name = buttonPrefix + row + col;
							but.Text	=	action.Text;
							// but_Click reads this Tag back and casts it to TResult.
							but.Tag		=	action.Result;
                            but.Dock      = DockStyle.Fill;
                            but.Click += but_Click;
                            // The button is auto-sized while it is added, so Width reflects its
                            // text; it is then frozen at that width plus room for the info image.
                            but.AutoSize = true;
                            tableLayoutPanelButtons.Controls.Add(but, col, row);
                            // A button that auto-sizes to 75 and shows the 16-pixel info image
                            // ends up 75 + 16 + 8 = 99 wide.
                            var butsWidth = but.Width + (imgbuts != null ? imgbuts.Width + 8 : 0); // Image + space width
                            but.AutoSize = false;
                            but.Width = butsWidth;
                        } else
						{
							// A null action becomes an empty placeholder panel, so the buttons
							// after it in the row keep their column positions.
							var panel		=	new Panel
							                {
							                    AutoSize = true
							                };
							tableLayoutPanelButtons.Controls.Add(panel,col,row);
							
						}
						col++;
					}
					row++;
				}
				tableLayoutPanel1.ResumeLayout();
				// Every button takes the largest width and height found, so 80x23 and 99x23 both
				// become 99x23.
				if (UniformButtonSize)
				{
					tableLayoutPanel1.SuspendLayout();
					// Calculate max button size
					var maxWidth	=	0;
					var maxHeight	=	0;
				    var allButs = buttType == 0
                        ? tableLayoutPanelButtons.Controls.OfType<Button>().Cast<Control>().ToList()
                        : tableLayoutPanelButtons.Controls.OfType<SimpleButton>().Cast<Control>().ToList();
					foreach (Control button in allButs)
					{
						maxWidth	=	Math.Max(button.Size.Width,maxWidth);
						maxHeight	=	Math.Max(button.Size.Height,maxHeight);
					}
					var buttonSize =	new Size(maxWidth,maxHeight);
					foreach (Control button in allButs)
					{
						button.AutoSize	= false;
						button.Size		=	buttonSize;
					}
					tableLayoutPanel1.ResumeLayout();
				}
			}
			ResumeLayout();
		}

		private void but_Click(object sender, EventArgs e)
		{
			var senderControl	=	(Control)sender;
			// A Tag that is not a TResult would make this cast throw; InitButtons sets each
			// button's Tag to its action's Result.
			Result              =	(TResult)senderControl.Tag;
			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.moduleIndex = new ModuleIndex();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(0,0);
			this.lblPrompt.Margin = new System.Windows.Forms.Padding(0);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Padding = new System.Windows.Forms.Padding(3, 4, 3, 3);
			this.lblPrompt.Size = new System.Drawing.Size(41, 20);
			this.lblPrompt.TabIndex = 1;
			this.lblPrompt.Text = "label1";
			this.lblPrompt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Location = new System.Drawing.Point(51, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(20, 20);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// DialogWhatToDo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(314, 22);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.lblPrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(160, 60);
			this.Name = "DialogWhatToDo";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "WTD";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}

	/// <summary>
	/// Pairs a row number with an action. When these items are grouped by Row, they form the groups
	/// the dialog turns into rows of buttons.
	/// </summary>
	public class ActionListItem<TResult>{
		public int Row {get; protected set;}
		public DialogAction<TResult> Action {get; protected set;}

		/// <summary>
		/// Leaves Action null; the dialog lays a null action out as an empty cell.
		/// </summary>
		public ActionListItem(int row)
		{
			Row		=	row;
			Action	=	null;
		}

		public ActionListItem(int row, string text, TResult action, bool defaultOnCloseByX=false)
		{
			Row		=	row;
			Action	=	new DialogAction<TResult>(text,action, defaultOnCloseByX);
		}

		public ActionListItem(int row, string text, string toolTip, TResult action, bool defaultOnCloseByX = false)
		{
			Row = row;
			Action = new DialogAction<TResult>(text, toolTip, action, defaultOnCloseByX);
		}

	}

	public class DialogAction<TResult>{
		/// <summary>
		/// When set, the constructor of DialogWhatToDo uses this action's Result as the answer if
		/// the form is closed without clicking a button.
		/// </summary>
		public bool			DefaultOnCloseByX {get; protected set;}
		public string		Text {get; set;}
        public string ToolTip { get; set; }
		public TResult		Result  {get; set;}

		public DialogAction()
		{

		}

		public DialogAction(string text, TResult result, bool defaultOnCloseByX)
		{
			Text					=	text;
			Result					=	result;
			DefaultOnCloseByX		=	defaultOnCloseByX;
		}
		public DialogAction(string text, string toolTip, TResult result, bool defaultOnCloseByX)
		{
		    Text = text;
            ToolTip = toolTip;
		    Result = result;
		    DefaultOnCloseByX = defaultOnCloseByX;
		}
	}

}
