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

    /// <summary>The style a look and feel draws with in the end (its own, or the default one's).</summary>
    public enum ActiveLookAndFeelStyle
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
    public class UserLookAndFeel : DevExpress.Skins.ISkinProvider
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

        /// <summary>The settings in effect: Default's when UseDefaultLookAndFeel is set, else these.</summary>
        public UserLookAndFeel ActiveLookAndFeel
        {
            get { return UseDefaultLookAndFeel && this != _Default ? _Default : this; }
        }

        public ActiveLookAndFeelStyle ActiveStyle
        {
            get
            {
                switch (ActiveLookAndFeel.Style)
                {
                    case LookAndFeelStyle.Flat: return ActiveLookAndFeelStyle.Flat;
                    case LookAndFeelStyle.UltraFlat: return ActiveLookAndFeelStyle.UltraFlat;
                    case LookAndFeelStyle.Style3D: return ActiveLookAndFeelStyle.Style3D;
                    case LookAndFeelStyle.Office2003: return ActiveLookAndFeelStyle.Office2003;
                    default: return ActiveLookAndFeelStyle.Skin;
                }
            }
        }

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
