// Stand-in for the DevExpress WinForms suite: MenuAppearance, the look of a submenu or popup menu (kept only).
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public class MenuAppearance
    {
        readonly AppearanceObject _HeaderItemAppearance = new AppearanceObject();
        readonly AppearanceObject _Menu = new AppearanceObject();
        readonly AppearanceObject _SideStrip = new AppearanceObject();

        public AppearanceObject HeaderItemAppearance
        {
            get { return _HeaderItemAppearance; }
        }

        public AppearanceObject Menu
        {
            get { return _Menu; }
        }

        public AppearanceObject SideStrip
        {
            get { return _SideStrip; }
        }
    }
}
