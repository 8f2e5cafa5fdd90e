// Stand-in for the DevExpress WinForms suite: AppearanceObject and SerializableAppearanceObject, the colours and font of a part of a control.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>
    /// Colours and font set for a part of a control. Controls here read ForeColor, BackColor and
    /// Font where the Windows Forms control has a matching setting; the rest is kept only.
    /// </summary>
    public class AppearanceObject : ICloneable
    {
        Color _ForeColor, _BackColor;

        public AppearanceObject()
        {
            _Options.Changed += delegate { OnChanged(); };
        }

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; OnChanged(); }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; OnChanged(); }
        }

        /// <summary>The second colour of a gradient background (kept only).</summary>
        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public Font Font { get; set; }

        /// <summary>Points added to the font size of the part (kept only).</summary>
        public int FontSizeDelta { get; set; }

        /// <summary>Styles added to the font of the part (kept only).</summary>
        public FontStyle FontStyleDelta { get; set; }

        /// <summary>Direction of a BackColor to BackColor2 gradient (kept only).</summary>
        public System.Drawing.Drawing2D.LinearGradientMode GradientMode { get; set; }

        /// <summary>A background image of the part (kept only).</summary>
        public Image Image { get; set; }

        /// <summary>Alignment of the text (kept only).</summary>
        public TextOptions TextOptions
        {
            get { return _TextOptions; }
        }
        readonly TextOptions _TextOptions = new TextOptions();

        /// <summary>Which of the settings are used over the defaults.</summary>
        public AppearanceOptions Options
        {
            get { return _Options; }
        }
        readonly AppearanceOptions _Options = new AppearanceOptions();

        public event EventHandler Changed;

        public virtual void Assign(AppearanceObject source)
        {
            if (source == null) return;
            ForeColor = source.ForeColor;
            BackColor = source.BackColor;
            BorderColor = source.BorderColor;
            Font = source.Font;
            OnChanged();
        }

        /// <summary>A copy of every setting (not the Changed handlers), of the same appearance type.</summary>
        public virtual object Clone()
        {
            AppearanceObject clone = (AppearanceObject)Activator.CreateInstance(GetType());
            clone.ForeColor = ForeColor;
            clone.BackColor = BackColor;
            clone.BackColor2 = BackColor2;
            clone.BorderColor = BorderColor;
            clone.Font = Font;
            clone.FontSizeDelta = FontSizeDelta;
            clone.FontStyleDelta = FontStyleDelta;
            clone.GradientMode = GradientMode;
            clone.Image = Image;
            clone.TextOptions.HAlignment = TextOptions.HAlignment;
            clone.Options.UseBackColor = Options.UseBackColor;
            clone.Options.UseBorderColor = Options.UseBorderColor;
            clone.Options.UseFont = Options.UseFont;
            clone.Options.UseForeColor = Options.UseForeColor;
            clone.Options.UseImage = Options.UseImage;
            clone.Options.UseTextOptions = Options.UseTextOptions;
            return clone;
        }

        public virtual void Reset()
        {
            ForeColor = Color.Empty;
            BackColor = Color.Empty;
            BorderColor = Color.Empty;
            Font = null;
            OnChanged();
        }

        protected virtual void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Which settings of an appearance are used over the defaults.</summary>
    public class AppearanceOptions
    {
        bool _UseBackColor, _UseForeColor;

        /// <summary>Raised when UseBackColor or UseForeColor changes.</summary>
        internal event EventHandler Changed;

        public bool UseBackColor
        {
            get { return _UseBackColor; }
            set { _UseBackColor = value; OnChanged(); }
        }

        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }

        public bool UseForeColor
        {
            get { return _UseForeColor; }
            set { _UseForeColor = value; OnChanged(); }
        }

        void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    /// <summary>An appearance that the designer writes out as a local object.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }
}
