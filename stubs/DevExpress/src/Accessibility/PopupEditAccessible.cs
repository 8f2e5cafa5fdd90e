// Stand-in for the DevExpress WinForms suite: PopupEditAccessible, the accessibility object of drop-down editors.
using System.Windows.Forms;

namespace DevExpress.Accessibility
{
    /// <summary>
    /// Named in editor registrations; describes a drop-down editor to accessibility clients.
    /// </summary>
    public class PopupEditAccessible : Control.ControlAccessibleObject
    {
        public PopupEditAccessible(Control owner)
            : base(owner)
        {
        }

        public override AccessibleRole Role
        {
            get { return AccessibleRole.ComboBox; }
        }
    }
}
