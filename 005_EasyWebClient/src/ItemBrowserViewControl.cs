using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyWeb.Client
{
    /// <summary>
    /// Base of the controls that show one version of a project item in the item browser
    /// (UcItemBrowser). The browser sets ProjectTreeNode, GuidVersion and LangContext, then calls
    /// InitView before it docks the control.
    /// </summary>
    public abstract class ItemBrowserViewControl : UserControl
    {
        /// <summary>
        /// The item shown.
        /// </summary>
        public IProjectTreeNode ProjectTreeNode { get; set; }

        /// <summary>
        /// The version of the item shown.
        /// </summary>
        public Guid GuidVersion { get; set; }

        /// <summary>
        /// The language the version is shown in.
        /// </summary>
        public string LangContext { get; set; }

        /// <summary>
        /// Fills the view from ProjectTreeNode, GuidVersion and LangContext.
        /// </summary>
        public abstract void InitView();
    }

    /// <summary>
    /// Item browser view that shows a message instead of the item (unknown item type, no version, no
    /// browser view for the type).
    /// </summary>
    public class ItemBrowserViewControlMessage : ItemBrowserViewControl
    {
        private readonly Label _LabelMessage;

        public ItemBrowserViewControlMessage()
        {
            _LabelMessage = new Label();
            _LabelMessage.Dock = DockStyle.Fill;
            _LabelMessage.TextAlign = ContentAlignment.MiddleCenter;
            _LabelMessage.Name = "labelMessage";
            Controls.Add(_LabelMessage);
            Name = "ItemBrowserViewControlMessage";
        }

        /// <summary>
        /// The text shown.
        /// </summary>
        public string Message { get; set; }

        public override void InitView()
        {
            _LabelMessage.Text = Message;
        }
    }

    /// <summary>
    /// Base of the small preview controls an item editor creates for its item (CreateQuickPreviewControl).
    /// </summary>
    public class ItemQuickPerviewControl : UserControl
    {
    }
}
