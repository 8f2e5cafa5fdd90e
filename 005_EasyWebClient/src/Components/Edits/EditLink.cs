using System;
using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Client.Dialogs;
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Components.Edits
{
    /// <summary>
    /// Edits a link: its address (typed, or an item of the project picked with the button, which
    /// gives an ew link), the target window, the title and, when enabled, the nofollow flag.
    /// </summary>
    public class EditLink : UserControl
    {
        /// <summary>
        /// The values of a link as the dialogs pass them in and out.
        /// </summary>
        public class EditData
        {
            public string Url { get; set; }
            public string Target { get; set; }
            public string Title { get; set; }
            public bool NoFollow { get; set; }
        }

        private readonly TextBox editUrl;
        private readonly Button btnSelectItem;
        private readonly ComboBox editTarget;
        private readonly TextBox editTitle;
        private readonly Label labelTitle;
        private readonly CheckBox editNoFollow;

        public EditLink()
        {
            editUrl = new TextBox { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            btnSelectItem = new Button { Text = "...", Width = 28, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            editTarget = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            editTarget.Items.AddRange(new object[] { "", "_blank", "_self", "_parent", "_top" });
            editTitle = new TextBox { Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            editNoFollow = new CheckBox { Text = "rel=\"nofollow\"", AutoSize = true, Visible = false };

            Size = new System.Drawing.Size(360, 112);
            AddRow("Address", editUrl, 0, 36);
            btnSelectItem.Location = new System.Drawing.Point(Width - 30, 0);
            AddRow("Target", editTarget, 28, 0);
            labelTitle = AddRow("Title", editTitle, 56, 0);
            editNoFollow.Location = new System.Drawing.Point(80, 84);
            Controls.Add(btnSelectItem);
            Controls.Add(editNoFollow);

            btnSelectItem.Click += (s, e) => SelectProjectItem();
        }

        private Label AddRow(string aCaption, Control aEdit, int y, int aRightSpace)
        {
            var label = new Label { Text = aCaption, AutoSize = true, Location = new System.Drawing.Point(0, y + 3) };
            Controls.Add(label);
            aEdit.Location = new System.Drawing.Point(80, y);
            aEdit.Width = Width - 80 - aRightSpace;
            Controls.Add(aEdit);
            return label;
        }

        /// <summary>
        /// Picks an item of the project; its ew link replaces the address.
        /// </summary>
        private void SelectProjectItem()
        {
            Guid? guidItem = null;
            if (EwUrlUtils.IsEwUrl(UrlValue))
            {
                try
                {
                    guidItem = EwUrlUtils.GetEwIdentifier(UrlValue).Guid;
                }
                catch
                {
                    // An address that is no valid ew link starts the choice without an item.
                }
            }
            if (DialogSelectProjectItem.SelectProjectItem(ProjectTreeViewType.LinkableMainClass, ref guidItem) && guidItem.HasValue)
            {
                UrlValue = EwUrlUtils.GetEwUrl(guidItem.Value);
            }
        }

        [Category("EasyWeb"), DefaultValue(false)]
        public bool NoFollowEnabled
        {
            get { return _NoFollowEnabled; }
            set { _NoFollowEnabled = editNoFollow.Visible = value; }
        }
        // Kept apart from the box's Visible, which reads false once the dialog is closed.
        private bool _NoFollowEnabled;

        /// <summary>
        /// Whether the title row is shown; a dialog whose entry has a title of its own (the menu
        /// link's name) hides it.
        /// </summary>
        [Category("EasyWeb"), DefaultValue(true)]
        public bool TitleEnabled
        {
            get { return _TitleEnabled; }
            set { _TitleEnabled = labelTitle.Visible = editTitle.Visible = value; }
        }
        private bool _TitleEnabled = true;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string UrlValue
        {
            get { return editUrl.Text.Trim(); }
            set { editUrl.Text = value ?? string.Empty; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TargetValue
        {
            get { return editTarget.Text.Trim(); }
            set { editTarget.Text = value ?? string.Empty; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TitleValue
        {
            get { return editTitle.Text; }
            set { editTitle.Text = value ?? string.Empty; }
        }

        public void SetDataToEdits(EditData aData)
        {
            UrlValue = aData.Url;
            TargetValue = aData.Target;
            TitleValue = aData.Title;
            editNoFollow.Checked = aData.NoFollow;
        }

        /// <summary>
        /// The nofollow flag is taken over only when it can be edited.
        /// </summary>
        public void GetEditsToData(EditData aData)
        {
            aData.Url = UrlValue;
            aData.Target = TargetValue;
            aData.Title = TitleValue;
            if (NoFollowEnabled) aData.NoFollow = editNoFollow.Checked;
        }
    }
}
