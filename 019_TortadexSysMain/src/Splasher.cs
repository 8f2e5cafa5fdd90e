/*
 * Keeps at most one splash form, built from a configurable ISplashForm type, and forwards status
 * text to it. DoEvents lets it repaint during startup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Tortadex.Application;

namespace Tortadex.SysMain
{
    public class Splasher
    {
        /// <summary>
        /// Never reassigned here, so Show always creates the form.
        /// </summary>
        private static bool _Visible = true;
        private static ISplashForm _MySplashForm = null;
        private static Type _SplashFormType = typeof(SplashForm);
        public static void Show()
        {
            // Repeated Show calls reuse the existing form.
            if (_MySplashForm != null)
                return;
            if (_Visible)
            {
                // Only the SplashFormType set before Show takes effect.
                _MySplashForm = (ISplashForm)Activator.CreateInstance(SplashFormType);
                _MySplashForm.Show();
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public static void Close()
        {
            if (_MySplashForm == null)
                return;

            _MySplashForm.Dispose();
            _MySplashForm = null;
        }

        public static string Status
        {
            get
            {
                // Reading throws without a form, while writing is silently ignored.
                if (_MySplashForm == null)
                    throw new InvalidOperationException("Splash Form not on screen");
                return _MySplashForm.StatusInfo;
            }
            set
            {
                if (_MySplashForm == null)
                    return;
                _MySplashForm.StatusInfo = value;
                System.Windows.Forms.Application.DoEvents();
            }
        }

        public static Image SplashImage { get; set; }

        public static bool Visible { get { return _Visible; } }

        public static Type SplashFormType
        {
            get { return _SplashFormType; }
            set
            {
                // Null or non-ISplashForm types are ignored.
                if (value != null && typeof(ISplashForm).IsAssignableFrom(value))
                    _SplashFormType = value;
            }
        }
    }
}
