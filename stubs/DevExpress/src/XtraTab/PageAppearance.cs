// Stand-in for the DevExpress WinForms suite: PageAppearance, the appearance of the tab headers and page area of a tab control.
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class PageAppearance
    {
        readonly AppearanceObject _Header = new AppearanceObject();
        readonly AppearanceObject _HeaderActive = new AppearanceObject();
        readonly AppearanceObject _PageClient = new AppearanceObject();

        /// <summary>The tab headers (the painter takes the font and background from it).</summary>
        public AppearanceObject Header
        {
            get { return _Header; }
        }

        public AppearanceObject HeaderActive
        {
            get { return _HeaderActive; }
        }

        public AppearanceObject PageClient
        {
            get { return _PageClient; }
        }
    }
}
