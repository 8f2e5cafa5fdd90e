// Stand-in for the DevExpress WinForms suite: ToolTipController and DefaultToolTipController, the settings of the tooltips (shadow, delays).
using System.ComponentModel;

namespace DevExpress.Utils
{
    /// <summary>Tooltip settings; the controls here show plain Windows Forms tooltips.</summary>
    [ToolboxItem(true)]
    public class ToolTipController : Component
    {
        static readonly ToolTipController _Default = new ToolTipController();

        public ToolTipController()
        {
            ShowShadow = true;
            InitialDelay = 500;
            AutoPopDelay = 5000;
        }

        public ToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>The controller the application's controls use unless they name another.</summary>
        public static ToolTipController DefaultController
        {
            get { return _Default; }
        }

        [DefaultValue(true)]
        public bool ShowShadow { get; set; }

        [DefaultValue(500)]
        public int InitialDelay { get; set; }

        [DefaultValue(5000)]
        public int AutoPopDelay { get; set; }
    }

    /// <summary>A component that gives access to the application-wide tooltip settings in a designer.</summary>
    [ToolboxItem(true)]
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController()
        {
        }

        public DefaultToolTipController(IContainer container)
            : this()
        {
            container.Add(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipController DefaultController
        {
            get { return ToolTipController.DefaultController; }
        }
    }
}
