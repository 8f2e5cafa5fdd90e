/*
 * Script processor panel: it holds C# script text in a highlighting editor, stored as the CDATA
 * content of its PartProcessor element with Type "FilterScript". A splitter under the editor lets
 * the user drag the panel taller or shorter, never below 200 pixels. The chosen height is saved to
 * and restored from layout state. Edits raise ContentChanged at once. Leaving the editor raises
 * this control's Leave only if the text changed since the last leave.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using EasyWeb.Client.Components;
using EasyWeb.Client.Components.TextEditor;
using EasyWeb.Client.Standard;
using Tortadex.Application;
using Zenrilin.Xml;

namespace EasyWeb.Client.Standard.Editors.ImageFilterItem.EditorWorkTab.Parts
{
    public sealed class ScriptFilter : ImageFilterPartBase
    {

        private const int cMiminumHeight = 200;
        /// <summary>
        /// Default script shown for a new part; SetDefaultValues loads it together with the
        /// 300-pixel height.
        /// </summary>
        private const string cDefaultValueScript = 
@"#_references
#_using
#_code

public override void Execute() {
}";
        private const int cDefaultValueHeight = 300;

        #region - Fields -
        /// <summary>
        /// Určuje, zda nastal zásah do kódu.
        /// </summary>
        private bool _Changed;
        private Point _PointStart;
        private Point _PointLast;
        private System.ComponentModel.IContainer components;
        private TextEditorControl scriptEditor;
        private System.Windows.Forms.Splitter splitter1;
        #endregion

        #region - Protected properties -
        protected override string ProcessorTypeName
        {
            get
            {
                // Computed once and then served from the cached base field.
                if (!string.IsNullOrEmpty(this._ProcessorTypeName))
                    return this._ProcessorTypeName;

                return this._ProcessorTypeName = "FilterScript";
            }
        }
        #endregion

        #region - Overriden methods -
        protected override int GetPriority()
        {
            // Script is 0, the lowest value in ImageFilter_PartsPriorities.
            return (int)ImageFilter_PartsPriorities.Script;
        }

        #endregion

        #region - Constructors and destructors -

        /// <summary>
        /// Handlers are attached before SetDefaultValues, and MinimumSize is set so drag resizing
        /// has its 200-pixel floor.
        /// </summary>
        public ScriptFilter()
        {
            this.InitializeComponent();
            this.OnStateRead += this.ScriptFilter_OnStateRead;
            this.OnStateWrite += this.ScriptFilter_OnStateWrite;

            this.MinimumSize = new Size(0, cMiminumHeight);
            this.SetDefaultValues();
        }

        #endregion

        #region - Events -

        /// <summary>
        /// Only a left-button press starts a drag; start and last points are kept in screen
        /// coordinates.
        /// </summary>
        private void splitter1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            _PointStart = _PointLast = this.PointToScreen(new Point(e.X, e.Y));
        }

        /// <summary>
        /// Acts only while the splitter holds mouse capture, that is during a drag, and ignores
        /// moves that do not change the screen point.
        /// </summary>
        private void splitter1_MouseMove(object sender, MouseEventArgs e)
        {
            if (!this.splitter1.Capture)
                return;
            Point point = this.PointToScreen(new Point(e.X, e.Y));
            if (!(point != _PointLast))
                return;
            _PointLast = point;
            // Vertical offset measured from the press point; positive values make the panel
            // taller.
            int num = _PointLast.Y - _PointStart.Y;
            // A resize that would drop the height under MinimumSize (200) is skipped entirely.
            if (this.Height + num < this.MinimumSize.Height)
                return;
            this.Height += num;
        }
        #endregion

        #region - Protected methods -

        protected override void SetDefaultValues()
        {
            this.scriptEditor.Content = cDefaultValueScript;
            this.Height = cDefaultValueHeight;
        }
        protected override void SetControlValues(XElement aXElement)
        {
            if (aXElement == null) throw new ArgumentNullException("aXElement");

            // Value returns the element's combined text, which includes text from CDATA, so script
            // written by GetControlValues reads back unchanged.
            this.scriptEditor.Content = aXElement.Value;
        }

        protected override XElement GetControlValues(XElement xe)
        {
            // CDATA keeps characters such as < and & in the script unescaped; null content is
            // stored as an empty section.
            xe.Add(new XCData(this.scriptEditor.Content ?? string.Empty));
            return xe;
        }
        #endregion

        #region - Privates methods ==
        private void scriptEditor_ContentChanged(ITextContentEditor aSender)
        {
            // Marks the text as edited so the next leave from the editor is reported.
            this._Changed = true;
            OnContentChanged();
        }

        /// <summary>
        /// Kontrola zda nastala změna. V případě změny je vyvolaná událost.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void scriptEditor_Leave(object sender, EventArgs e)
        {
            // Leave is passed on only after an edit, and the flag is cleared so repeated focus
            // changes without edits raise nothing.
            if (!this._Changed) return;

            this._Changed = false;
            OnLeave(e);
        }

        private void ScriptFilter_OnStateRead(StateReadWriteEventArgs e)
        {
            // Reads section "Layout", key "ScriptPartHeight", falling back to 300 when no value is
            // stored.
            this.Height = e.StateReadWrite.ReadInt("Layout", "ScriptPartHeight", cDefaultValueHeight);
          
        }

        private void ScriptFilter_OnStateWrite(StateReadWriteEventArgs e)
        {
            e.StateReadWrite.Write("Layout", "ScriptPartHeight", this.Height);
        }
        #endregion

        #region - Component Designer generated code -

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptFilter));
            this.scriptEditor = new EasyWeb.Client.Components.TextEditor.TextEditorControl();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.scriptEditor)).BeginInit();
            this.SuspendLayout();
            // 
            // scriptEditor
            // 
            this.scriptEditor.Content = "";
            resources.ApplyResources(this.scriptEditor, "scriptEditor");
            this.scriptEditor.HighlightParser = "C#";
            this.scriptEditor.Name = "scriptEditor";
            this.scriptEditor.ContentChanged += new EasyWeb.Client.Components.TextContentEditorNotifyHandler(this.scriptEditor_ContentChanged);
            this.scriptEditor.Leave += new System.EventHandler(this.scriptEditor_Leave);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.SizeNS;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            this.splitter1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitter1_MouseDown);
            this.splitter1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.splitter1_MouseMove);
            // 
            // ScriptFilter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Caption = "Skript";
            this.Controls.Add(this.scriptEditor);
            this.Controls.Add(this.splitter1);
            this.Icon = ((System.Drawing.Image)(resources.GetObject("$this.Icon")));
            this.Name = "ScriptFilter";
            ((System.ComponentModel.ISupportInitialize)(this.scriptEditor)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
