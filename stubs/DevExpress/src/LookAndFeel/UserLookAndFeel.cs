// Stand-in for the DevExpress WinForms suite: UserLookAndFeel, the skin and style settings of a control (they change nothing on screen here).
using System;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    /// <summary>
    /// Holds the look-and-feel settings; controls keep them but draw with the Windows Forms look.
    /// </summary>
    public class UserLookAndFeel
    {
        static readonly UserLookAndFeel _Default = new UserLookAndFeel();

        public UserLookAndFeel()
        {
            UseDefaultLookAndFeel = true;
            Style = LookAndFeelStyle.Skin;
            SkinName = string.Empty;
        }

        /// <summary>The application-wide settings that controls with UseDefaultLookAndFeel follow.</summary>
        public static UserLookAndFeel Default
        {
            get { return _Default; }
        }

        public string SkinName { get; set; }

        public LookAndFeelStyle Style { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }

        public event EventHandler StyleChanged;

        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
            Style = LookAndFeelStyle.Skin;
            UseDefaultLookAndFeel = false;
            OnStyleChanged();
        }

        public void Assign(UserLookAndFeel source)
        {
            if (source == null) return;
            SkinName = source.SkinName;
            Style = source.Style;
            UseDefaultLookAndFeel = source.UseDefaultLookAndFeel;
            OnStyleChanged();
        }

        protected virtual void OnStyleChanged()
        {
            if (StyleChanged != null) StyleChanged(this, EventArgs.Empty);
        }
    }
}
