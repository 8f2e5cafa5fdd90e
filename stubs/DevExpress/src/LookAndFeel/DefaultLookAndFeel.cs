// Stand-in for the DevExpress WinForms suite: DefaultLookAndFeel, a component that gives access to the application-wide look-and-feel in a designer.
using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    [ToolboxItem(true)]
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
        }

        public DefaultLookAndFeel(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>UserLookAndFeel.Default.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UserLookAndFeel LookAndFeel
        {
            get { return UserLookAndFeel.Default; }
        }
    }
}
