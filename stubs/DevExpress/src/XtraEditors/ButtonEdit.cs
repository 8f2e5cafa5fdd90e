// Stand-in for the DevExpress WinForms suite: ButtonEdit, a text editor with buttons at its edge that raise ButtonPressed and ButtonClick.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A TextEdit that shows the visible Properties.Buttons as small buttons docked inside its
    /// edge. Pressing one raises ButtonPressed, releasing it over the button raises ButtonClick,
    /// on the editor and on its Properties, with the editor as sender.
    /// </summary>
    public class ButtonEdit : TextEdit
    {
        readonly Panel _ButtonsPanel;

        public ButtonEdit()
        {
            // Each visible EditorButton becomes a WinForms Button in this panel, docked right.
            // DevExpress paints the buttons of its ButtonEdit itself instead of hosting them as
            // child controls.
            _ButtonsPanel = new Panel();
            _ButtonsPanel.Dock = DockStyle.Right;
            _ButtonsPanel.Width = 0;
            _ButtonsPanel.Cursor = Cursors.Default;
            Controls.Add(_ButtonsPanel);
            BuildButtons();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties
        {
            get { return base.Properties as RepositoryItemButtonEdit; }
        }

        public override string EditorTypeName
        {
            get { return "ButtonEdit"; }
        }

        public event ButtonPressedEventHandler ButtonClick;

        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Raises ButtonPressed and ButtonClick for the button, as a mouse click would.</summary>
        public void PerformClick(EditorButton button)
        {
            if (button == null) return;
            OnPressButton(button);
            OnClickButton(button);
        }

        protected virtual void OnPressButton(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            if (ButtonPressed != null) ButtonPressed(this, e);
            if (Properties != null) Properties.RaiseButtonPressed(this, e);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            if (ButtonClick != null) ButtonClick(this, e);
            if (Properties != null) Properties.RaiseButtonClick(this, e);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemButtonEdit p = Properties;
            if (p != null && p.TextEditStyle != TextEditStyles.Standard) base.ReadOnly = true;
            if (_ButtonsPanel != null) BuildButtons();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties == null) return;
            foreach (EditorButton b in Properties.Buttons)
            {
                if (b.Visible && b.Enabled && b.Shortcut != null && b.Shortcut.IsExist && b.Shortcut.Key == e.KeyData)
                {
                    PerformClick(b);
                    e.Handled = true;
                    return;
                }
            }
        }

        void BuildButtons()
        {
            _ButtonsPanel.SuspendLayout();
            try
            {
                foreach (Control c in _ButtonsPanel.Controls) c.Dispose();
                _ButtonsPanel.Controls.Clear();
                int width = 0;
                RepositoryItemButtonEdit p = Properties;
                if (p != null)
                {
                    for (int i = p.Buttons.Count - 1; i >= 0; i--)
                    {
                        EditorButton eb = p.Buttons[i];
                        if (!eb.Visible) continue;
                        Button b = new Button();
                        b.Tag = eb;
                        b.Text = eb.Image == null ? eb.DisplayCaption : string.Empty;
                        b.Image = eb.Image;
                        b.Enabled = eb.Enabled && Enabled;
                        b.TabStop = false;
                        b.FlatStyle = p.ButtonsStyle == BorderStyles.Style3D ? FlatStyle.Standard : FlatStyle.Flat;
                        b.FlatAppearance.BorderSize = 0;
                        b.Margin = Padding.Empty;
                        b.Padding = Padding.Empty;
                        b.Font = new Font(Font.FontFamily, Math.Max(6f, Font.Size - 1f));
                        b.Width = eb.Width > 0 ? eb.Width : Math.Max(16, TextRenderer.MeasureText(b.Text, b.Font).Width + 4);
                        b.Dock = DockStyle.Right;
                        b.MouseDown += ButtonMouseDown;
                        b.Click += ButtonClicked;
                        if (!string.IsNullOrEmpty(eb.ToolTip)) new ToolTip().SetToolTip(b, eb.ToolTip);
                        width += b.Width;
                        _ButtonsPanel.Controls.Add(b);
                    }
                }
                _ButtonsPanel.Width = width;
                _ButtonsPanel.Visible = width > 0;
            }
            finally
            {
                _ButtonsPanel.ResumeLayout();
            }
        }

        void ButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            EditorButton eb = (EditorButton)((Control)sender).Tag;
            OnPressButton(eb);
        }

        void ButtonClicked(object sender, EventArgs e)
        {
            EditorButton eb = (EditorButton)((Control)sender).Tag;
            OnClickButton(eb);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (_ButtonsPanel != null) BuildButtons();
        }
    }
}
